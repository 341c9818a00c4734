/*
 * Fetches the Bitforex ticker lists for the USDT and ETH markets over one HttpClient. It
 * deserializes each list and stores it in PriceDataDic_, keyed by market code. The refresh event
 * fires only after both requests succeed. Any exception is logged and ends the loop, so entries
 * already fetched in that pass stay. The dictionary can be exported to JSON or replaced from it,
 * and each Coin_Json turns its string fields into the numbers CommonCoin_Json requires.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;

namespace BrareFen
{
    public class BitforexPrice : CryptoPrice
    {
        public string api_url = "https://bitforex.com/server/cointrade.act?cmd=getTickers&currencyCode=";

        public Dictionary<string,PriceData_Json> PriceDataDic_ { get; set; }

        public BitforexPrice():base()
        {
            PriceDataDic_ = new Dictionary<string, PriceData_Json>();
        }

        /// <summary>
        /// Marks errors on a member named date as handled so that deserialization continues. Errors
        /// on any other member still throw and reach the catch in data_refresh.
        /// </summary>
        public void parsing_error(object currentObject, Newtonsoft.Json.Serialization.ErrorEventArgs arg)
        {
            string name = (string)arg.ErrorContext.Member;
            if (name == "date")
            {
                arg.ErrorContext.Handled = true;
            }
        }
        public override async void data_refresh(bool force = false)
        {
            // Without force, nothing is fetched unless a consumer is active.
            if (!isNowConsuming_ && !force) return;
            try
            {
                var codes = new string[] { "usdt","eth" };
                JsonSerializerSettings settings = new JsonSerializerSettings();
                settings.Error = parsing_error;
                foreach (var code in codes)
                {
                    // Requests run one at a time, and the market code is appended to the base url.
                    var response = await client.GetAsync(api_url + code);
                    response.EnsureSuccessStatusCode();
                    var ret = await response.Content.ReadAsStreamAsync();

                    if (ret != null)
                    {
                        System.IO.StreamReader sr = new System.IO.StreamReader(ret);
                        // Replaces the whole entry for this market, including its coin list.
                        PriceDataDic_[code] = JsonConvert.DeserializeObject<PriceData_Json>(sr.ReadToEnd(),settings);
                    }
                }
                // Reached only when every market has loaded without an exception.
                RaiseDataRefreshed();
            }
            catch (Exception e)
            {
                MainViewModel.LogViewModel_.addOutput("Bitforexprice : " + e.Message);
            }
        }
        public string data_dump()
        {
            StringBuilder sb = new StringBuilder();
            return sb.ToString();
        }
        public override Newtonsoft.Json.Linq.JObject exportdata_json()
        {
            try
            {
                // If serialization fails, the error message is returned in a JObject under "error"
                // instead of being thrown.
                return Newtonsoft.Json.Linq.JObject.FromObject(PriceDataDic_);
            }
            catch (Exception e)
            {
                var ret = new Newtonsoft.Json.Linq.JObject();
                ret["error"] = e.Message;
                return ret;
            }
        }

        public override void importdata_json(Newtonsoft.Json.Linq.JObject jobj)
        {
            // Replaces the dictionary entirely rather than merging into the current one.
            PriceDataDic_ = jobj.ToObject<Dictionary<string, PriceData_Json>>();
        }

        /// <summary>
        /// Static, so every BitforexPrice instance shares the same client.
        /// </summary>
        protected static readonly System.Net.Http.HttpClient client = new System.Net.Http.HttpClient();

        public class PriceData_Json
        {
            public List<Coin_Json> data { get; set; }
            public bool success { get; set; }
            public long time { get; set; }

            public class Name
            {
            }

            public class Coin_Json : CommonCoin_Json
            {
                public string high { get; set; }
                public double vol { get; set; }
                public string busitype { get; set; }
                public string last { get; set; }
                public string low { get; set; }
                public double usdvol { get; set; }
                public int state { get; set; }
                /// <summary>
                /// "float" is a C# keyword, so the JSON field is mapped onto _float.
                /// </summary>
                [JsonProperty("float")]
                public double _float { get; set; }
                public string open { get; set; }

                public override double Last()
                {
                    return Convert.ToDouble(last);
                }

                public override double Change()
                {
                    return _float;
                }
                /// <summary>
                /// _float is treated as a fractional change, which makes last/(1+f) the earlier
                /// price. For example, last 110 and float 0.1 give 110 × 0.1 / 1.1 = 10.
                /// </summary>
                public override double ChangePrice()
                {
                    return Convert.ToDouble(last) * _float / (1 + _float);
                }

                public override double TradeAmount()
                {
                    return vol;
                }

                public override double TradeAmountPrice()
                {
                    // Volume times last price. For example, vol 5 at last 200 gives 1000 in the
                    // market's quote currency.
                    return vol * Convert.ToDouble(last);
                }
            }
        }
    }
}
