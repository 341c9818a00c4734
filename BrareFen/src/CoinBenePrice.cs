/*
 * Fetches the exchange's ticker groups over HTTP and keeps each parsed response in
 * UnofficialPriceData_, keyed by group name. data_refresh requests the USDT, BTC and ETH groups in
 * turn and deserializes each with an error handler that tolerates bad "date" values. It raises the
 * refreshed event once all three are stored. The same dictionary is what export serializes and
 * import replaces. The nested Coin_Json types turn string fields from the JSON into the numeric
 * accessors of CommonCoin_Json.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace BrareFen
{
    public class CoinBenePrice : CryptoPrice
    {

        /// <summary>
        /// Static, so one client and its default headers are shared by every instance.
        /// </summary>
        protected static readonly HttpClient client = new HttpClient();
        public string api_url = "https://a.coinbene.com/market/site/tradepair/group/quote?group="; // https://a.coinbene.com/market/site/tradepair/group/quote?group=BTC

        public CoinBenePrice()
        {
            this.UnofficialPriceData_ = new Dictionary<string, UnofficialPriceData_Json>();
            // The header goes on the shared client, so it is sent with every request from any
            // instance.
            client.DefaultRequestHeaders.Add("site", "KO"); // 언어설정
        }

        public PriceData_Json PriceData_ { get; set; }
        public Dictionary<string, UnofficialPriceData_Json> UnofficialPriceData_ { get; set; }

        /// <summary>
        /// Only errors on a member named "date" are marked handled, which lets deserialization skip
        /// that value and go on; any other error still propagates and lands in data_refresh's
        /// catch.
        /// </summary>
        public void parsing_error(object currentObject, ErrorEventArgs arg)
        {
            string ErrorMemberName = (string)arg.ErrorContext.Member;
            if (ErrorMemberName == "date")
            {
                arg.ErrorContext.Handled = true;   //If I set this to false, from the callee function, deserializeobject raise exception
            }
        }

        /// <summary>
        /// Being async void, this cannot be awaited and passes no exception to its caller; every
        /// failure ends in the catch and the log.
        /// </summary>
        public override async void data_refresh(bool force = false)
        {
            if (this.isNowConsuming_ || force)
            {
                try
                {
                    string[] bases = { "USDT", "BTC", "ETH" };
                    var settings = new JsonSerializerSettings { Error = parsing_error };

                    // Groups are fetched one after another. If one fails, groups already stored
                    // keep their new data, later ones keep their old data, and no refreshed event
                    // is raised.
                    foreach (var base_currency in bases)
                    {
                        var response = await CoinBenePrice.client.GetAsync(this.api_url + base_currency);
                        response.EnsureSuccessStatusCode();
                        var stream = await response.Content.ReadAsStreamAsync();

                        if (stream != null)
                        {
                            var sr = new System.IO.StreamReader(stream);
                            var responseContent = sr.ReadToEnd();

                            // The group name is the dictionary key, so each refresh replaces that
                            // group's entry as a whole.
                            this.UnofficialPriceData_[base_currency] = JsonConvert.DeserializeObject<UnofficialPriceData_Json>(responseContent, settings);
                        }
                    }
                    this.RaiseDataRefreshed();
                }
                catch (Exception e)
                {
                    MainViewModel.LogViewModel_.addOutput("CoinBenebprice : " + e.Message);
                }
            }
        }

        public string data_dump()
        {
            StringBuilder sb = new StringBuilder();
            return sb.ToString();
        }

        /// <summary>
        /// Exports UnofficialPriceData_, which refresh and import fill; a failure returns an object
        /// holding only the error text.
        /// </summary>
        public override JObject exportdata_json()
        {
            try
            {
                return JObject.FromObject(this.UnofficialPriceData_);
            }
            catch (Exception e)
            {
                var ret = new JObject();
                ret["error"] = e.Message;
                return ret;
            }
        }

        /// <summary>
        /// Replaces the whole dictionary with the one in jobj, in the shape exportdata_json writes.
        /// </summary>
        public override void importdata_json(JObject jobj)
        {
            this.UnofficialPriceData_ = jobj.ToObject<Dictionary<string, UnofficialPriceData_Json>>();
        }

        public class PriceData_Json
        {
            public List<Coin_Json> ticker { get; set; }
            public string status { get; set; }
            public long timestamp { get; set; }

            public class Coin_Json : CommonCoin_Json
            {
                public string symbol { get; set; }
                /// <summary>
                /// These JSON names start with a digit, which a C# identifier cannot, so
                /// JsonProperty maps them.
                /// </summary>
                [JsonProperty("24hrHigh")]
                public string _24hrHigh { get; set; }
                public string last { get; set; }
                [JsonProperty("24hrVol")]
                public string _24hrVol { get; set; }
                public string ask { get; set; }
                [JsonProperty("24hrLow")]
                public string _24hrLow { get; set; }
                public string bid { get; set; }
                [JsonProperty("24hrAmt")]
                public string _24hrAmt { get; set; }

                public override double Last()
                {
                    return Convert.ToDouble(this.last);
                }

                public override double Change()
                {
                    return 0.0;
                }

                public override double ChangePrice()
                {
                    return 0.0;
                }

                public override double TradeAmount()
                {
                    return 0.0;
                }

                public override double TradeAmountPrice()
                {
                    return 0.0;
                }
            }
        }

        public class UnofficialPriceData_Json
        {
            public List<Coin_Json> data { get; set; }
            public string code { get; set; }

            public class Coin_Json : CommonCoin_Json
            {
                public string s { get; set; }
                public string v24 { get; set; }
                public string amt24 { get; set; }
                public string v { get; set; }
                public string o { get; set; }
                public string n { get; set; }
                public string a { get; set; }
                public string p { get; set; }
                public string nl { get; set; }
                public string nu { get; set; }
                public bool latest { get; set; }

                public override double Last()
                {
                    // n is read as the last price, a as the change amount and v24 as the volume.
                    return Convert.ToDouble(this.n);
                }

                public override double Change()
                {
                    // The percent sign is stripped and the figure scaled to a fraction: "2.5%"
                    // gives 0.025.
                    return Convert.ToDouble(this.p.Replace( "%","")) / 100.0;
                }

                public override double ChangePrice()
                {
                    return Convert.ToDouble(this.a);
                }

                public override double TradeAmount()
                {
                    return Convert.ToDouble(this.v24);
                }

                public override double TradeAmountPrice()
                {
                    // Turnover in the quote currency: a volume of 300 at a last price of 0.002
                    // gives 0.6.
                    return this.TradeAmount() * this.Last();
                }
            }
        }
    }
}
