using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using Newtonsoft.Json;

namespace BrareFen
{
    /// <summary>
    /// Reads the pool's public mining and profit statistics, which need no API key.
    /// </summary>
    public class MiningPoolHub : MiningPool
    {
        protected static readonly HttpClient client = new HttpClient();
        public string api_url = @"https://miningpoolhub.com/index.php?page=api&action=getminingandprofitsstatistics";

        /// <summary>
        /// One coin the pool mines. Numbers are read into strings, as in the exchange replies.
        /// </summary>
        public class Coin_Json
        {
            public string coin_name { get; set; }
            public string symbol { get; set; }
            public string algo { get; set; }
            public string profit { get; set; }
            public string pool_hash { get; set; }
            public string net_hash { get; set; }
            public string difficulty { get; set; }
            public string reward { get; set; }
            public string last_block { get; set; }
            public string time_since_last_block_in_words { get; set; }
            public string workers { get; set; }
        }

        /// <summary>
        /// success is false when the pool refuses the call; "return" holds the coins.
        /// </summary>
        public class Statistics_Json
        {
            public bool success { get; set; }
            [JsonProperty("return")]
            public List<Coin_Json> coins { get; set; }
        }

        public Statistics_Json StatisticsData_ { get; set; }

        public override async void data_refresh(bool force)
        {
            if (!isNowConsuming_ && !force) return;

            try
            {
                var response = await client.GetAsync(api_url);
                var stream = await response.Content.ReadAsStreamAsync();
                if (stream != null)
                {
                    var reader = new StreamReader(stream);
                    var data = JsonConvert.DeserializeObject<Statistics_Json>(reader.ReadToEnd());
                    if (data.success)
                    {
                        StatisticsData_ = data;
                        RaiseDataRefreshed();
                    }
                }
            }
            catch (Exception e)
            {
                MainViewModel.LogViewModel_.addOutput("miningpoolhub : " + e.Message);
            }
        }
    }
}
