/*
 * View model that pairs one BinanceBalance with an observable dictionary of per-coin rows. view()
 * builds a view bound to it, and balance refresh events are routed to data_refresh.
 */
using System;
using System.Windows.Controls;

namespace BrareFen
{
    public class BinanceBalanceViewModel : IView, IDataRefresh
    {
        public BinanceBalance Balance_ { get; set; }

        public BinanceBalanceViewModel(BinanceBalance balance)
        {
            Balance_ = balance;

            BalanceDataDic_ = new ObservableDictionary<string, ThisBalanceData>();
        }

        /// <summary>
        /// Each call creates a new view instance, and every such view shares this object's
        /// dictionary and balance.
        /// </summary>
        public Control view() {
            BinanceBalanceView v = new BinanceBalanceView();
            v.setViewModel(this);
            return v;
        }

        public ObservableDictionary<string, ThisBalanceData> BalanceDataDic_ { get; set; }

        public void BinanceBalance__DataRefreshed(object sender, EventArgs e)
        {
            data_refresh();
        }

        public void data_refresh(bool force = false)
        {
        }

        public class ThisBalanceData : CoinBalanceData
        {}
    }
}
