/*
 * Fetches ticker data for every listed trading pair and keeps the raw rows for export. The first
 * successful refresh downloads the symbol list and turns it into a cached query string. Each
 * refresh then requests tickers for all cached symbols, fills CoinPriceList_ with the parsed
 * arrays and raises the refreshed event. One static HttpClient with gzip and deflate decompression
 * is shared by every instance.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Windows.Controls;

namespace BrareFen
{
    //https://blog.bitfinex.com/api/websocket-api-update/
    //https://blog.bitfinex.com/api/updates-to-api-v2-v1/
    public class BitfinexPrice : CryptoPrice
    {
        protected static readonly HttpClient client = new HttpClient(new HttpClientHandler() { AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate });
        public string coinlist_url = "https://api.bitfinex.com/v1/symbols";
        public string api_url = "https://api.bitfinex.com/v2/tickers?symbols=";
        public BitfinexPrice()
        {
            CoinPriceList_ = new List<object>();
            CoinMasterList_ = new List<string>();
        }

        public List<object> CoinPriceList_ { get; set; }
        public List<string> CoinMasterList_ { get; set; }
        public string request_coin_list_str_ { get; set; }


        public override async void data_refresh(bool force = false)
        {
            // A forced call fetches even when nothing is consuming the data.
            if (!isNowConsuming_ && !force)
                return;

            try
            {
                // The list is cleared before the requests, so an exception leaves it empty, logs
                // the message and skips RaiseDataRefreshed.
                CoinPriceList_.Clear();
                // The symbol list is fetched only until the query string is built; later refreshes
                // reuse the string.
                if (request_coin_list_str_ == null)
                {
                    HttpResponseMessage rsp = await client.GetAsync(coinlist_url);
                    using (Stream st = await rsp.Content.ReadAsStreamAsync())
                    {
                        if (st != null)
                        {
                            StreamReader sr = new StreamReader(st);
                            CoinMasterList_ = JsonConvert.DeserializeObject<List<string>>(sr.ReadToEnd());
                            // Each symbol gets a t prefix and is upper-cased, so
                            // ["btcusd","ethbtc"] joins to "tBTCUSD,tETHBTC".
                            var request_coin_list = CoinMasterList_.Select(s => "t" + s.ToUpper()).ToList();
                            request_coin_list_str_ = string.Join(",",request_coin_list);

                        }
                    }
                }
                var api_url_per_type = api_url + request_coin_list_str_;
                HttpResponseMessage trsp = await client.GetAsync(api_url_per_type);
                using (Stream tst = await trsp.Content.ReadAsStreamAsync())
                {
                    if (tst != null)
                    {
                        StreamReader sr = new StreamReader(tst);
                        string buf = sr.ReadToEnd();
                        // Rows stay untyped objects, one per pair, exactly as deserialized from
                        // the response array.
                        CoinPriceList_.AddRange(JsonConvert.DeserializeObject<List<object>>(buf));
                    }

                }
                RaiseDataRefreshed();
            }
            catch (Exception e)
            {
                MainViewModel.LogViewModel_.addOutput("Bitfinexprice : " + e.Message);
            }
        }

        #region ISerializable 상속멤버

        public override JObject exportdata_json()
        {
            try
            {
                var jobj = new JObject();
                // Export wraps the raw array under "array", and import unwraps that key.
                jobj["array"] = JArray.FromObject(CoinPriceList_);
                return jobj;
            }
            catch (Exception e)
            {
                var jobj = new JObject();
                jobj["error"] = e.Message;
                return jobj;
            }
        }

        public override void importdata_json(JObject jobj)
        {
            CoinPriceList_ = jobj["array"].ToObject<List<object>>();
        }

        #endregion
    }
}
