/*
 * Fetches current coin prices from the exchange's public endpoints and keeps them as a list of
 * deserialized ticker records. On the first refresh, a master list of markets is downloaded,
 * filtered to the exchange's own codes and split into comma-joined batches. Later refreshes reuse
 * those batches, request each one in turn and append the results. Once every batch has been read,
 * listeners are notified through RaiseDataRefreshed. The list can be saved to or restored from a
 * JSON object under the key array.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.WebSockets;

namespace BrareFen
{
    public class UpbitPrice : CryptoPrice
    {
        /// <summary>
        /// Shape of one ticker record as returned by the price endpoint; nullable numbers let
        /// absent or null fields deserialize as null, which the view model turns into zero.
        /// </summary>
        public class CoinPrice_Json
        {
            public string code { get; set; }
            public string tradeDate { get; set; }
            public string tradeTime { get; set; }
            public string tradeDateKst { get; set; }
            public string tradeTimeKst { get; set; }
            public long? tradeTimestamp { get; set; }
            public double? openingPrice { get; set; }
            public double? highPrice { get; set; }
            public double? lowPrice { get; set; }
            public double? tradePrice { get; set; }
            public double? prevClosingPrice { get; set; }
            public string change { get; set; }
            public double? changePrice { get; set; }
            public double? tradeVolume { get; set; }
            public double? accTradePrice { get; set; }
            public double? accTradePrice24h { get; set; }
            public double? accTradeVolume { get; set; }
            public double? accTradeVolume24h { get; set; }
            public string askBid { get; set; }
            public double? accAskVolume { get; set; }
            public double? accBidVolume { get; set; }
            public double? highest52WeekPrice { get; set; }
            public string highest52WeekDate { get; set; }
            public double? lowest52WeekPrice { get; set; }
            public string lowest52WeekDate { get; set; }
            public string tradeStatus { get; set; }
            public string marketState { get; set; }
            public string marketStateForIOS { get; set; }
            public bool isTradingSuspended { get; set; }
            public object delistingDate { get; set; }
            public string marketWarning { get; set; }
            public long? timestamp { get; set; }
            public double? changeRate { get; set; }
            public double? signedChangePrice { get; set; }
            public double? signedChangeRate { get; set; }
        }
        /// <summary>
        /// Shape of one entry in the master market list; only code and exchange are read by the
        /// refresh below.
        /// </summary>
        public class CoinMaster_Json
        {
            public string code { get; set; }
            public string koreanName { get; set; }
            public string englishName { get; set; }
            public string pair { get; set; }
            public string baseCurrencyCode { get; set; }
            public string quoteCurrencyCode { get; set; }
            public string exchange { get; set; }
            public string tradeStatus { get; set; }
            public string marketState { get; set; }
            public string marketStateForIOS { get; set; }
            public bool isTradingSuspended { get; set; }
            public int baseCurrencyDecimalPlace { get; set; }
            public int quoteCurrencyDecimalPlace { get; set; }
            public object timestamp { get; set; }
        }
        /// <summary>
        /// One client is shared by all instances, and gzip and deflate responses are decompressed
        /// automatically.
        /// </summary>
        protected static readonly HttpClient client = new HttpClient(
            new HttpClientHandler()
            {
                AutomaticDecompression = System.Net.DecompressionMethods.GZip | System.Net.DecompressionMethods.Deflate
            }
            );
        public List<CoinPrice_Json> CoinPriceList_ { get; set; }
        public List<CoinMaster_Json> CoinMasterList_ { get; set; }
        /// <summary>
        /// Cached batches of comma-joined market codes; when this is null or empty, the next
        /// refresh reloads the master list and rebuilds it.
        /// </summary>
        public List<String> request_coin_list_strings_ { get; set; }
        public string coinlist_url = "https://s3.ap-northeast-2.amazonaws.com/crix-production/crix_master";
        public string api_url = "https://crix-api-cdn.upbit.com/v1/crix/recent?codes=";
        public UpbitPrice()
        {
            CoinPriceList_ = new List<CoinPrice_Json>();
            CoinMasterList_ = new List<CoinMaster_Json>();
        }

        /// <summary>
        /// Because this is async void, callers cannot await completion, and exceptions inside the
        /// try are logged instead of escaping. The early return means nothing is fetched unless
        /// isNowConsuming_ is set or force is true.
        /// </summary>
        public override async void data_refresh(bool force = false)                                        
        {
            if (!isNowConsuming_ && !force)
                return;

            try
            {
                // Clearing first means the list is rebuilt from scratch each time. If a request
                // throws midway, the list keeps only the batches fetched before the failure and no
                // event is raised.
                CoinPriceList_.Clear();



                if (request_coin_list_strings_ == null || request_coin_list_strings_.Count == 0)
                {
                    var response = await client.GetAsync(coinlist_url);

                    var streamTask = response.Content.ReadAsStreamAsync();

                    using (var stream = await streamTask)
                    {
                        if (stream != null)
                        {
                            StreamReader sr = new StreamReader(stream);
                            CoinMasterList_ = JsonConvert.DeserializeObject<List<CoinMaster_Json>>(sr.ReadToEnd());

                            // Only entries whose exchange field equals UPBIT are kept; any other
                            // entries in the master list are ignored.
                            var cls = CoinMasterList_.Where(s => s.exchange == "UPBIT").Select(s => s.code).ToList();
                            request_coin_list_strings_ = new List<String>();

                            // Codes are split into comma-joined batches of up to 90 each, so every
                            // code is requested: 200 codes give batches of 90, 90 and 20.
                            for (int i = 0; 90 * i < cls.Count; i++)
                            {
                                var start = 90 * i;
                                var count = Math.Min(90, cls.Count - start);
                                request_coin_list_strings_.Add(string.Join(",", cls.GetRange(90*i, count)));
                            }
                        }
                    } 
                }

                // Each batch is one request whose URL is the base address followed by the joined
                // codes. Each response array is appended to CoinPriceList_ in batch order.
                for (int idx = 0; idx < request_coin_list_strings_.Count; idx++)
                {
                    string REQUEST_URL = api_url + request_coin_list_strings_[idx];
                    var response_ = await client.GetAsync(REQUEST_URL);

                    var streamTask = response_.Content.ReadAsStreamAsync();

                    using (var stream = await streamTask)
                    {
                        if (stream != null)
                        {
                            var sr = new StreamReader(stream);
                            var data_ = sr.ReadToEnd();
                            CoinPriceList_.AddRange(JsonConvert.DeserializeObject<List<CoinPrice_Json>>(data_));
                        }
                    }
                }

                // Raised only after all batches have been read without an exception.
                RaiseDataRefreshed();
            }
            catch (Exception ex)
            {
                MainViewModel.LogViewModel_.addOutput("upbitprice : " + ex.Message);
            }
        }



        /// <summary>
        /// Serializes the whole price list into a JArray. On a serialization error it returns an
        /// object carrying the message under error instead of throwing.
        /// </summary>
        public override JObject exportdata_json()
        {
            try
            {
                var jobj = new JObject();
                jobj["array"] = JArray.FromObject(CoinPriceList_);
                return jobj;
            }
            catch (Exception ex)
            {
                var jobj = new JObject();
                jobj["error"] = ex.Message;
                return jobj;
            }
        }

        /// <summary>
        /// Replaces the list with the records stored under array, the same key exportdata_json
        /// writes; the cached request batches are left untouched.
        /// </summary>
        public override void importdata_json(JObject jobj)
        {
            CoinPriceList_ = jobj["array"].ToObject<List<UpbitPrice.CoinPrice_Json>>();
        }
    }
}
