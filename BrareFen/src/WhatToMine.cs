using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using Newtonsoft.Json;

namespace BrareFen
{
    /// <summary>
    /// Fetches the public list of minable coins with their network figures and estimated rewards.
    /// </summary>
    public class WhatToMine : MiningInfoProvider
    {
        protected static readonly HttpClient client = new HttpClient();
        public string api_url = @"https://whattomine.com/coins.json";

        /// <summary>
        /// Numbers are kept as the strings the service sends, as in the exchange replies.
        /// </summary>
        public class Coin_Json
        {
            public string tag { get; set; }
            public string algorithm { get; set; }
            public string block_time { get; set; }
            public string block_reward { get; set; }
            public string last_block { get; set; }
            public string difficulty { get; set; }
            public string nethash { get; set; }
            public string exchange_rate { get; set; }
            public string exchange_rate_curr { get; set; }
            public string estimated_rewards { get; set; }
            public string btc_revenue { get; set; }
            public string profitability { get; set; }
        }

        /// <summary>
        /// coins is keyed by the coin's name, e.g. "Ethereum".
        /// </summary>
        public class Coins_Json
        {
            public Dictionary<string, Coin_Json> coins { get; set; }
        }

        public Coins_Json CoinsData_ { get; set; }

        public async override void data_refresh(bool force = false)
        {
            if (!isNowConsuming_ && !force)
                return;

            try
            {
                var response = await client.GetAsync(api_url);
                var stream = await response.Content.ReadAsStreamAsync();
                if (stream != null)
                {
                    var reader = new StreamReader(stream);
                    CoinsData_ = JsonConvert.DeserializeObject<Coins_Json>(reader.ReadToEnd());

                    RaiseDataRefreshed();
                }
            }
            catch (Exception e)
            {
                MainViewModel.LogViewModel_.addOutput("whattomine : " + e.Message);
            }
        }
    }
}
