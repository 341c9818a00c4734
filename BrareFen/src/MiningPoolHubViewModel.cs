using System;
using System.Collections.ObjectModel;
using System.Windows.Controls;

namespace BrareFen
{
    /// <summary>
    /// Lists the coins of the pool's last statistics reply.
    /// </summary>
    public class MiningPoolHubViewModel : IView, IDataRefresh
    {
        public MiningPoolHub MiningPoolHub_ { get; set; }

        public MiningPoolHubViewModel(MiningPoolHub miningpoolhub)
        {
            MiningPoolHub_ = miningpoolhub;
            CoinDataList_ = new ObservableCollection<MiningPoolHub.Coin_Json>();
        }

        public ObservableCollection<MiningPoolHub.Coin_Json> CoinDataList_ { get; set; }

        /// <summary>
        /// Must run on the UI thread, because CoinDataList_ is a grid's ItemsSource and WPF rejects
        /// changes to it from other threads.
        /// </summary>
        public void MiningPoolHub__DataRefreshed(object sender, EventArgs e)
        {
            data_refresh(false);
        }

        /// <summary>
        /// The rows are rebuilt from each reply.
        /// </summary>
        public void data_refresh(bool force = false)
        {
            // With no reply yet, or a reply without coins, the current rows stay as they are.
            if (MiningPoolHub_.StatisticsData_ == null || MiningPoolHub_.StatisticsData_.coins == null)
                return;

            // The list holds the reply's Coin_Json objects themselves. Clearing raises a reset,
            // and each coin then raises one add.
            CoinDataList_.Clear();
            foreach (var coin in MiningPoolHub_.StatisticsData_.coins)
            {
                CoinDataList_.Add(coin);
            }
        }

        public Control view()
        {
            var view = new MiningPoolHubView();
            view.setViewModel(this);
            return view;
        }
    }
}
