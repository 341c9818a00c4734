/*
 * Polls the exchange's public ticker endpoint for a fixed list of product codes and keeps the
 * latest parsed ticker for each code in an observable dictionary. data_refresh walks the codes in
 * order, one awaited GET per code, and stores each result under its code. It raises DataRefreshed
 * once, and only after every code has succeeded. The whole dictionary can be exported to a JObject
 * or replaced from one.
 */
using System;
using System.IO;
using System.Text;
using System.Net.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BrareFen
{
    public class BitflyerPrice : CryptoPrice
    {

        /// <summary>
        /// Property names match the ticker JSON keys exactly, so JsonConvert maps them without
        /// attributes.
        /// </summary>
        public class Coin_Json
        {
            public string product_code { get; set; }
            public DateTime timestamp { get; set; }
            public Int64 tick_id { get; set; }
            public double best_bid { get; set; }
            public double best_ask { get; set; }
            public double best_bid_size { get; set; }
            public double best_ask_size { get; set; }
            public double total_bid_depth { get; set; }
            public double total_ask_depth { get; set; }
            public double ltp { get; set; }
            public double volume { get; set; }
            public double volume_by_product { get; set; }
        }

        /// <summary>
        /// Static, so one HttpClient is shared by every instance.
        /// </summary>
        protected static readonly HttpClient client = new HttpClient();
        public BitflyerPrice()
        {

            DefinedCoinCodes_.Add("BTC_JPY");
            DefinedCoinCodes_.Add("ETH_BTC");
            DefinedCoinCodes_.Add("BCH_BTC");
            DefinedCoinCodes_.Add("FX_BTC_JPY");
            DefinedCoinCodes_.Add("BTCJPY_MAT1WK");
            DefinedCoinCodes_.Add("BTCJPY_MAT2WK");
            DefinedCoinCodes_.Add("BTCJPY_MAT3M");
            // Starts empty; an entry for a code appears only after its first successful fetch.
            PriceData_ = new ObservableDictionary<string, Coin_Json>();
            // This is a process-wide ServicePointManager setting, not a per-instance one.
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
            
        }
        public string api_url = "https://api.bitflyer.jp/v1";

        public ObservableDictionary<string,Coin_Json> PriceData_ { get; set; }

        /// <summary>
        /// async void, so callers cannot await it or see its exceptions; everything is caught
        /// inside. It does nothing unless consumption is on or force is true.
        /// </summary>
        public override async void data_refresh(bool force = false)
        {
            if (isNowConsuming_ || force)
            {
                try {
                    foreach (var code in DefinedCoinCodes_)
                    {
                        var url = api_url + "/ticker?product_code=" + code;
                      
                        var resp = await client.GetAsync(url);
                        resp.EnsureSuccessStatusCode();

                        Stream data = await resp.Content.ReadAsStreamAsync();

                        if (data != null)
                        {
                            StreamReader sr = new StreamReader(data);
                            string response = sr.ReadToEnd();
                            // Overwrites the previous ticker for the code.
                            PriceData_[code] = JsonConvert.DeserializeObject<Coin_Json>(response);
                        }

                    }
                    RaiseDataRefreshed();
                } catch (Exception ex) {
                    // A failure on one code skips the remaining codes and the DataRefreshed event.
                    // Codes fetched earlier keep their new values.
                    MainViewModel.LogViewModel_.addOutput("Bitflyerprice : " + ex.Message);
                }
            }
           

        }
        

        public string data_dump()
        {
            StringBuilder builder = new StringBuilder();

            return builder.ToString();
        }

        

        public override JObject exportdata_json()
        {
            try
            {
                // Returns an object with an "error" field instead of throwing.
                return JObject.FromObject(PriceData_);
            } catch (Exception ex) {
                JObject j = new JObject();
                j["error"] = ex.Message;
                return j;
            }
            
        }

        public override void importdata_json(JObject jobj)
        {
            JToken jt = jobj;
            // Replaces the dictionary instance, so anything still holding the old PriceData_
            // reference keeps the old data.
            PriceData_ = jt.ToObject<ObservableDictionary<string, Coin_Json>>();
        }
    }
}
