using System;
using System.Collections.Generic;
using System.Net.Http;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BrareFen
{
    /// <summary>
    /// Fetches the 24-hour summaries of every Bittrex market in one request and keeps the parsed
    /// answer in PriceData_.
    /// </summary>
    public class BittrexPrice : CryptoPrice
    {
        protected static readonly HttpClient client = new HttpClient();
        public string api_url = "https://bittrex.com/api/v1.1/public/getmarketsummaries";

        public class PriceData_Json
        {
            public PriceData_Json()
            {
                result = new List<Coin_Json>();
            }

            public bool success { get; set; }
            public string message { get; set; }
            public List<Coin_Json> result { get; set; }

            /// <summary>
            /// MarketName is "BASE-COIN", e.g. "BTC-LTC" is LTC priced in BTC. Volume is in the
            /// coin, BaseVolume in the base; PrevDay is the price 24 hours ago.
            /// </summary>
            public class Coin_Json
            {
                public string MarketName { get; set; }
                public string High { get; set; }
                public string Low { get; set; }
                public string Volume { get; set; }
                public string Last { get; set; }
                public string BaseVolume { get; set; }
                public string TimeStamp { get; set; }
                public string Bid { get; set; }
                public string Ask { get; set; }
                public string PrevDay { get; set; }
            }
        }

        public BittrexPrice()
        {
            DefinedCoinCodes_.Add("BTC");
            DefinedCoinCodes_.Add("ETH");
            DefinedCoinCodes_.Add("LTC");

            PriceData_ = new PriceData_Json();
        }

        public PriceData_Json PriceData_ { get; set; }

        /// <summary>
        /// Does nothing unless feeding is active or force is set. An answer with success false is
        /// logged and kept out of PriceData_.
        /// </summary>
        public override async void data_refresh(bool force = false)
        {
            if (!isNowConsuming_ && !force)
                return;

            try
            {
                HttpResponseMessage response = await client.GetAsync(api_url);
                Stream stream = await response.Content.ReadAsStreamAsync();

                if (stream != null)
                {
                    StreamReader reader = new StreamReader(stream);
                    var data = JsonConvert.DeserializeObject<PriceData_Json>(reader.ReadToEnd());
                    if (!data.success)
                    {
                        MainViewModel.LogViewModel_.addOutput("bittrexprice : " + data.message);
                        return;
                    }
                    PriceData_ = data;
                }
                RaiseDataRefreshed();
            }
            catch (Exception e)
            {
                MainViewModel.LogViewModel_.addOutput("bittrexprice : " + e.Message);
            }
        }

        /// <summary>
        /// On failure returns an object with a single error field instead of throwing.
        /// </summary>
        public override JObject exportdata_json()
        {
            try
            {
                return JObject.FromObject(PriceData_);
            }
            catch (Exception e)
            {
                var result = new JObject();
                result["error"] = e.Message;

                return result;
            }
        }

        public override void importdata_json(JObject jobj)
        {
            PriceData_ = jobj.ToObject<PriceData_Json>();
        }
    }
}
