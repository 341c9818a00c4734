/*
 * Downloads LBank spot tickers for all symbols in one HTTP request, deserializes them into a list
 * of PriceDataSpot_Json and notifies listeners through RaiseDataRefreshed. The list can also be
 * written to and read back from a JObject under the array key. Each ticker maps LBank's fields
 * onto CommonCoin_Json, reading the change field as a percentage.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Net.WebSockets;
using System.Text;

namespace BrareFen
{
    public class LBankPrice : CryptoPrice
    {
        /// <summary>
        /// Static, so every instance shares one client for all requests.
        /// </summary>
        protected static readonly HttpClient client = new HttpClient();

        public List<PriceDataSpot_Json> PriceSpotListData_ { get; set; }
        public string api_url_spot = "http://api.lbank.info/v1/ticker.do?symbol=all";

        public LBankPrice()
        {

        }
        /// <summary>
        /// Deserialization error handler: an error on a member named date is marked handled so the
        /// list still parses; any other error throws and is logged by data_refresh.
        /// </summary>
        public void parsing_error(Object currentObject, Newtonsoft.Json.Serialization.ErrorEventArgs arg)
        {
            var member = arg.ErrorContext.Member;
            if (member is string && (string)member == "date")
            {
                arg.ErrorContext.Handled = true;
            }
        }

        /// <summary>
        /// Runs only while consuming or when forced. Because it is async void, callers cannot await
        /// it. A failed request, read or parse is logged, keeps the previous list and raises no
        /// refresh event.
        /// </summary>
        public override async void data_refresh(bool force = false)
        {
            if (!isNowConsuming_&&!force)
            {
                return;
            }

            try
            {
                JsonSerializerSettings jsonSettings = new JsonSerializerSettings();
                jsonSettings.Error = new System.EventHandler<Newtonsoft.Json.Serialization.ErrorEventArgs>(parsing_error);

                HttpResponseMessage response = await client.GetAsync(api_url_spot);
                Stream stream = await response.Content.ReadAsStreamAsync();
                if (stream!=null)
                {
                    StreamReader reader = new StreamReader(stream);
                    PriceSpotListData_ = JsonConvert.DeserializeObject<List<PriceDataSpot_Json>>(reader.ReadToEnd(),jsonSettings);
                }

                RaiseDataRefreshed();
            }
            catch (Exception e)
            {
                MainViewModel.LogViewModel_.addOutput("LBankprice : " + e.Message);
            }
        }

      
     
        public string data_dump()
        {
            StringBuilder b = new StringBuilder();
            return b.ToString();
        }

        /// <summary>
        /// Any failure during conversion returns an object holding the error message instead of
        /// throwing.
        /// </summary>
        public override JObject exportdata_json()
        {
            try
            {
                JObject jobj = new JObject();
                jobj["array"] = JArray.FromObject(PriceSpotListData_);
                return jobj;
            }
            catch (Exception e)
            {
                JObject error = new JObject();
                error["error"] = e.Message;
                return error;
            }
        }

        /// <summary>
        /// Expects the array key written by exportdata_json and replaces the whole list.
        /// </summary>
        public override void importdata_json(JObject jobj)
        {
           
            PriceSpotListData_ = jobj["array"].ToObject<List<PriceDataSpot_Json>>();
          
            
        }

        /// <summary>
        /// One element of the ticker array: the trading symbol, its ticker and a timestamp.
        /// </summary>
        public class PriceDataSpot_Json
        {
            public string symbol { get; set; }
            public Coin_Json ticker { get; set; }
            public long timestamp { get; set; }

            public class Name
            {
                
            }

            public class Coin_Json : CommonCoin_Json
            {   
                public double change { get; set; }
                public double high { get; set; }
                public double latest { get; set; }
                public double low { get; set; }
                public double turnover { get; set; }
                public double vol { get; set; }

                public override double Last()
                {
                    return latest;
                }
                public override double Change()
                {
                    // change is a percentage, so 5 gives 0.05.
                    return change / 100.0;
                }
                public override double ChangePrice()
                {
                    // The rise from the earlier price: at a latest price of 105 and a change of 5,
                    // 105 - 105 / 1.05 gives 5.
                    return latest - latest / (1.0 + change / 100.0);
                }
                public override double TradeAmount()
                {
                    return vol;
                }
                /// <summary>
                /// Volume times latest price: 200 units at 0.5 gives 100.
                /// </summary>
                public override double TradeAmountPrice()
                {
                    return vol*latest;
                }

            }
        }
       
    }

}
