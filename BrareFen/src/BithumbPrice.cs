/*
 * Fetches the ticker for all coins from the Bithumb public API and keeps the parsed result as this
 * exchange's price snapshot. data_refresh downloads the JSON and deserializes it into
 * PriceData_Json, with parsing_error letting one known member fail without stopping the parse. It
 * then replaces PriceData_ and raises the refreshed notification. exportdata_json and
 * importdata_json convert that same snapshot to and from a JObject.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Security.Cryptography;
using System.Windows;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using System.Windows.Controls;

using System.IO;
using Newtonsoft.Json.Schema;
using Newtonsoft.Json.Serialization;

namespace BrareFen
{
    public class BithumbPrice : CryptoPrice
    {
        /// <summary>
        /// One HttpClient is shared by every instance, so repeated refreshes reuse it instead of
        /// creating a client per call.
        /// </summary>
        protected static readonly HttpClient client = new HttpClient();
        public string api_url = "https://api.bithumb.com/public/ticker/ALL";

        /// <summary>
        /// Mirrors the response body: a status plus a map from coin code to that coin's ticker
        /// fields, all kept as strings.
        /// </summary>
        public class PriceData_Json
        {
            public class Coin_Json
            {
                public string opening_price { get; set; }
                public string closing_price { get; set; }
                public string min_price { get; set; }
                public string max_price { get; set; }
                public string units_traded { get; set; }
                public string acc_trade_value { get; set; }
                public string prev_closing_price { get; set; }
                public string units_traded_24H { get; set; }
                public string acc_trade_value_24H { get; set; }
                public string fluctate_24H { get; set; }
                public string fluctate_rate_24H { get; set; }
            }

            public PriceData_Json()
            {
                data = new Dictionary<string, Coin_Json>();
                
            }

            public string status { get; set; }
            public Dictionary<string, Coin_Json> data { get; set; }
        }

        public BithumbPrice()
        {
            DefinedCoinCodes_.Add("BTC");
            DefinedCoinCodes_.Add("ETH");
            DefinedCoinCodes_.Add("LTC");

            // Starting with an empty snapshot lets exportdata_json return an object before the
            // first refresh succeeds.
            PriceData_ = new PriceData_Json();
        }

        /// <summary>
        /// Error callback for the serializer. An error on the member named "date" is marked
        /// handled, so the parse skips it and continues. Any other error is left unhandled and ends
        /// up in the catch of data_refresh.
        /// </summary>
        public void parsing_error(object currentObject, Newtonsoft.Json.Serialization.ErrorEventArgs arg)
        {
            string memberName = (string)arg.ErrorContext.Member;

            if (memberName == "date")
            {
                // 지정된 멤버가 없어서 오류 발생하였으나 무시. 해당 객체로 안 넘어감.
                arg.ErrorContext.Handled = true;
            }

        }

        public PriceData_Json PriceData_ { get; set; }

        public async override void data_refresh(bool force = false)
        {
            // Refreshes only while the data is being consumed, unless the caller forces it.
            if (!isNowConsuming_ && !force)
                return;

            try
            {
                var settings = new JsonSerializerSettings();
                settings.Error = parsing_error;

                HttpResponseMessage response = await client.GetAsync(api_url);
                Stream stream = await response.Content.ReadAsStreamAsync();

                if (stream != null)
                {
                    StreamReader reader = new StreamReader(stream);

                    {
                        PriceData_ = JsonConvert.DeserializeObject<PriceData_Json>(reader.ReadToEnd(), settings);
                    }
                }
                // Raised even when the stream was null; in that case the previous snapshot stays.
                RaiseDataRefreshed();
            }
            catch(Exception e)
            {
                // A failure in the request or the parse is only logged. PriceData_ keeps its last
                // value and no refresh event is raised.
                MainViewModel.LogViewModel_.addOutput(("bithumbprice : " + e.Message));
            }
        }

        public string data_dump()
        {
            StringBuilder strbuff = new StringBuilder();

            return strbuff.ToString();
        }

        public override JObject exportdata_json()
        {
            try
            {
                return JObject.FromObject(PriceData_);
            }
            catch (Exception e)
            {
                // On a conversion failure the caller gets an object whose "error" key holds the
                // message, instead of an exception.
                var result = new JObject();
                result["error"] = e.Message;

                return result;
            }
        }

        public override void importdata_json(JObject jobj)
    {
            // Replaces the whole snapshot; conversion errors are not caught here and reach the
            // caller.
            PriceData_ = jobj.ToObject<PriceData_Json>();
        }
    }
}
