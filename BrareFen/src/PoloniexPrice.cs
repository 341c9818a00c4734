/*
 * Downloads the full ticker in one request and replaces PriceDataDic_ with it. The dictionary is
 * keyed by pair name such as "BTC_BCN" and holds a Coin_Json per pair. Fetches happen only while
 * consuming or when forced. After each download the refreshed event is raised. exportdata_json and
 * importdata_json convert the dictionary to a JObject and back. All instances share one static
 * HttpClient.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using System.IO;

namespace BrareFen
{
    public class PoloniexPrice : CryptoPrice
    {
        /// <summary>
        /// One request returns every trading pair, so no per-coin query is needed.
        /// </summary>
        public string api_url = "https://poloniex.com/public?command=returnTicker";

        public PoloniexPrice()
            : base()
        {
            this.PriceDataDic_ = new Dictionary<string, Coin_Json>();
        }

        public Dictionary<string, Coin_Json> PriceDataDic_ { get; set; }

        protected static readonly HttpClient client = new HttpClient();

        /// <summary>
        /// Ticker fields without a property here, such as id, isFrozen, high24hr and low24hr, are
        /// dropped by the deserializer. The values stay strings.
        /// </summary>
        public class Coin_Json
        {
            /*
            {"BTC_BCN":
            {"id":7,"last":"0.00000128","lowestAsk":"0.00000129","highestBid":"0.00000128","percentChange":"0.03225806","baseVolume":"214.94489916","quoteVolume":"168482193.38879269","isFrozen":"0","high24hr":"0.00000134","low24hr":"0.00000119"}
            , ...
         */
            public string last { get; set; }
            public string lowestAsk { get; set; }
            public string highestBid { get; set; }
            public string percentChange { get; set; }
            public string baseVolume { get; set; }
            public string quoteVolume { get; set; }
        }

        /// <summary>
        /// Same guard as the other price sources: it fetches only while isNowConsuming_ is true or
        /// force is true. Being async void, it cannot be awaited.
        /// </summary>
        public override async void data_refresh(bool force = false)
        {
            if (this.isNowConsuming_ == false)
            {
                if (force == false)
                {
                    return;
                }
            }

            try
            {
                var responseMessage = await client.GetAsync(this.api_url);
                Stream stm = (await responseMessage.Content.ReadAsStreamAsync());

                if (stm != null)
                {
                    System.IO.StreamReader sr = new System.IO.StreamReader(stm);

                    // The whole dictionary is swapped for a new one, so code still holding the old
                    // reference keeps the old data.
                    this.PriceDataDic_ = JsonConvert.DeserializeObject<Dictionary<string, Coin_Json>>(sr.ReadToEnd());
                }
                // Raised after the read even when the stream was null and the dictionary was left
                // unchanged.
                this.RaiseDataRefreshed();
            }
            catch (Exception ex)
            {
                var msg = ex.Message;
            }

        }

        public string data_dump()
        {
            StringBuilder builder = new StringBuilder();


            return builder.ToString();
        }

        /// <summary>
        /// On failure, this returns an object with a single "error" property instead of throwing.
        /// </summary>
        public override JObject exportdata_json()
        {
            try
            {
                JObject jobj = JObject.FromObject(this.PriceDataDic_);

                return jobj;
            }
            catch (Exception ex)
            {
                JObject empty_json = new JObject();
                empty_json["error"] = ex.Message;

                return empty_json;
            }

        }

        public override void importdata_json(JObject jobj)
        {
            // Replaces the dictionary as a whole and expects pair-name keys, each mapped to an
            // object with Coin_Json fields.
            this.PriceDataDic_ = jobj.ToObject<Dictionary<string, Coin_Json>>();

        }

    }
}
