using System;
using System.Collections.Generic;
using System.Net.Http;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BrareFen
{
    /// <summary>
    /// Fetches the 24-hour ticker of every Binance pair in one request and keeps the list in
    /// PriceData_.
    /// </summary>
    public class BinancePrice : CryptoPrice
    {
        protected static readonly HttpClient client = new HttpClient();
        public string api_url = "https://api.binance.com/api/v3/ticker/24hr";

        /// <summary>
        /// One pair's 24-hour ticker under short names: s symbol ("LTCBTC"), c last price, p
        /// price change, P change in percent, v volume in the pair's first coin.
        /// </summary>
        public class Coin_Json2
        {
            [JsonProperty("symbol")]
            public string s { get; set; }
            [JsonProperty("lastPrice")]
            public string c { get; set; }
            [JsonProperty("priceChange")]
            public string p { get; set; }
            [JsonProperty("priceChangePercent")]
            public string P { get; set; }
            [JsonProperty("volume")]
            public string v { get; set; }
        }

        public BinancePrice()
        {
            DefinedCoinCodes_.Add("BTC");
            DefinedCoinCodes_.Add("ETH");
            DefinedCoinCodes_.Add("LTC");

            PriceData_ = new List<Coin_Json2>();
        }

        public List<Coin_Json2> PriceData_ { get; set; }

        /// <summary>
        /// Does nothing unless feeding is active or force is set. Errors are only logged, leaving
        /// the previous PriceData_ in place.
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
                    PriceData_ = JsonConvert.DeserializeObject<List<Coin_Json2>>(reader.ReadToEnd());
                }
                RaiseDataRefreshed();
            }
            catch (Exception e)
            {
                MainViewModel.LogViewModel_.addOutput("binanceprice : " + e.Message);
            }
        }

        /// <summary>
        /// The list goes under "array"; on failure an object with a single error field is
        /// returned instead.
        /// </summary>
        public override JObject exportdata_json()
        {
            try
            {
                var jobj = new JObject();
                jobj["array"] = JArray.FromObject(PriceData_);
                return jobj;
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
            PriceData_ = jobj["array"].ToObject<List<Coin_Json2>>();
        }
    }
}
