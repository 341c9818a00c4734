using System;
using System.Collections.ObjectModel;
using System.Windows.Controls;

namespace BrareFen
{
    /// <summary>
    /// Lists the coins of the last WhatToMine reply, one row per coin.
    /// </summary>
    public class WhatToMineViewModel : IView, IDataRefresh
    {
        public WhatToMine WhatToMine_ { get; set; }

        public WhatToMineViewModel(WhatToMine whattomine)
        {
            WhatToMine_ = whattomine;
            CoinDataList_ = new ObservableCollection<ThisData>();
        }

        public ObservableCollection<ThisData> CoinDataList_ { get; set; }

        public class ThisData
        {
            public ThisData(string name, WhatToMine.Coin_Json coin)
            {
                Name_ = name;
                Tag_ = coin.tag;
                Algorithm_ = coin.algorithm;
                BlockTime_ = coin.block_time;
                BlockReward_ = coin.block_reward;
                Difficulty_ = coin.difficulty;
                NetHash_ = coin.nethash;
                // For example, "0.05" and "BTC" give "0.05 BTC". A null part becomes empty, so a
                // missing rate gives " BTC".
                ExchangeRate_ = coin.exchange_rate + " " + coin.exchange_rate_curr;
                EstimatedRewards_ = coin.estimated_rewards;
                BtcRevenue_ = coin.btc_revenue;
                Profitability_ = coin.profitability;
            }

            public string Name_ { get; set; }
            public string Tag_ { get; set; }
            public string Algorithm_ { get; set; }
            public string BlockTime_ { get; set; }
            public string BlockReward_ { get; set; }
            public string Difficulty_ { get; set; }
            public string NetHash_ { get; set; }
            public string ExchangeRate_ { get; set; }
            public string EstimatedRewards_ { get; set; }
            public string BtcRevenue_ { get; set; }
            public string Profitability_ { get; set; }
        }

        /// <summary>
        /// The arguments are ignored. The rows are rebuilt from WhatToMine_.CoinsData_ on whatever
        /// thread raised the event.
        /// </summary>
        public void WhatToMine__DataRefreshed(object sender, EventArgs e)
        {
            data_refresh(false);
        }

        /// <summary>
        /// The rows are rebuilt from each reply, so coins the service drops disappear.
        /// </summary>
        public void data_refresh(bool force = false)
        {
            // Before the first parsed reply, or when that reply has no coins, the current rows are
            // kept.
            if (WhatToMine_.CoinsData_ == null || WhatToMine_.CoinsData_.coins == null)
                return;

            // Clear raises one Reset, then each Add raises its own change notification.
            CoinDataList_.Clear();
            foreach (var kv in WhatToMine_.CoinsData_.coins)
            {
                // Rows follow the dictionary's enumeration order. Nothing is sorted here.
                CoinDataList_.Add(new ThisData(kv.Key, kv.Value));
            }
        }

        /// <summary>
        /// Each call builds a new view bound to this same view model.
        /// </summary>
        public Control view()
        {
            var view = new WhatToMineView();
            view.setViewModel(this);
            return view;
        }
    }
}
