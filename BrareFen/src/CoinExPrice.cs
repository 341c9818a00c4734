/*
 * Downloads the CoinEx all-market ticker, deserializes it into PriceData_Json and raises
 * DataRefreshed so listeners can read PriceData_. A successful fetch replaces PriceData_ as a
 * whole, while a failed one is logged and leaves the previous data in place. exportdata_json and
 * importdata_json round-trip the same structure through a JObject. Coin_Json turns the ticker's
 * string fields into the doubles that CommonCoin_Json consumers use.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Net.Http;
using Newtonsoft.Json;
using System.IO;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;
using Telerik.Windows.Controls;
using System.Windows.Controls;

namespace BrareFen
{
    /// <summary>
    /// CoinExPrice에 대한 요약 설명입니다.
    /// </summary>
    public class CoinExPrice : CryptoPrice
    {
        /// <summary>
        /// One client is shared by every instance and reused across refreshes.
        /// </summary>
        protected static readonly HttpClient client = new HttpClient();        
        public string api_url = "https://api.coinex.com/v1/market/ticker/all";

        public CoinExPrice() : base()
        {
            PriceData_ = new PriceData_Json();
        }
        public PriceData_Json PriceData_ { get; set; }

        /// <summary>
        /// Errors raised while reading the member named "date" are marked handled so
        /// deserialization goes on. Any other error reaches the catch in data_refresh and is
        /// logged.
        /// </summary>
        public void parsing_error(object currentObject, Newtonsoft.Json.Serialization.ErrorEventArgs arg)
        {
            var member = arg.ErrorContext.Member;
            if((string)member == "date")
            {
                arg.ErrorContext.Handled = true;
            }
        }
        /// <summary>
        /// async void: callers cannot await it, and failures are only logged. A refresh is skipped
        /// while nothing consumes the data, unless forced.
        /// </summary>
        public override async void data_refresh(bool force = false)
        {
            if (isNowConsuming_ || force)
            {
                try
                {
                    // The settings are built on each call so that parsing_error is attached to
                    // this deserialization.
                    JsonSerializerSettings setting = new JsonSerializerSettings();

                    setting.Error = parsing_error;

                    var response = await client.GetAsync(api_url);
                    var contents = await response.Content.ReadAsStreamAsync();
                    if (contents != null)
                    {
                        var sr = new StreamReader(contents);
                        PriceData_ = JsonConvert.DeserializeObject<PriceData_Json>(sr.ReadToEnd(), setting);
                    }
                    // Raised after a successful read, and also when the stream is null and
                    // PriceData_ is left unchanged.
                    RaiseDataRefreshed();
                }
                catch (Exception e)
                {
                    MainViewModel.LogViewModel_.addOutput("CoinExbprice : " + e.Message);
                }
            }
        }
        public string data_dump()
        {
            StringBuilder out_ = new StringBuilder();
            return out_.ToString();
        }

        public override JObject exportdata_json()
        {
            try
            {
                // A serialization failure is returned as an object holding only an "error" message
                // instead of being thrown.
                return JObject.FromObject(PriceData_);
            }catch(Exception e)
            {
                JObject empty = new JObject();
                empty["error"] = e.Message;
                return empty;
            }
        }

        public override void importdata_json(JObject jobj)
        {
            // Replaces PriceData_ as a whole; conversion errors are not caught here and reach the
            // caller.
            PriceData_ = jobj.ToObject<PriceData_Json>();
        }

        public class PriceData_Json
        {
            public int code { get; set; }
            public Data data { get; set; }
            public string message { get; set; }

            public class Data
            {
                public long date { get; set; }
                /// <summary>
                /// Entries are keyed by the property names of the response's ticker object.
                /// </summary>
                public Dictionary<string, Coin_Json> ticker { get; set; }
            }

            public class Coin_Json : CommonCoin_Json
            {
                public string buy { get; set; }
                public string buy_amount { get; set; }
                public string open { get; set; }
                public string high { get; set; }
                public string last { get; set; }
                public string low { get; set; }
                public string sell { get; set; }
                public string sell_amount { get; set; }
                public string vol { get; set; }

                public override double Last()
                {
                    return Convert.ToDouble(last);
                }
                public override double Change()
                {
                    // Change is measured against the open: open 100 and last 110 give 10/100, 0.1.
                    // An open of zero divides by zero.
                    return (Last() - Convert.ToDouble(open)) / Convert.ToDouble(open);
                }
                public override double ChangePrice()
                {
                    // Absolute change from the open: open 100 and last 95 give -5.
                    return Last() - Convert.ToDouble(open);
                }
                public override double TradeAmount()
                {
                    return Convert.ToDouble(vol);
                }
                public override double TradeAmountPrice()
                {
                    // Volume times last price: vol 2 at last 50 gives 100.
                    return Convert.ToDouble(vol)*Convert.ToDouble(last);
                }
            }
        }
    }
}
