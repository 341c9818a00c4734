using System;
using System.Windows.Controls;

namespace BrareFen
{
    public class KobitBalanceViewModel : IView, IDataRefresh
    {
        public KobitBalance Balance_ { get; set; }
        public KobitBalanceViewModel(KobitBalance balance)
        {
            Balance_ = balance;
            BalanceDataDic_ = new ObservableDictionary<string, ThisBalanceData>();
        }

        public Control view()
        {
            var view = new KobitBalanceView();
            view.setViewModel(this);
            return view;
        }

        public void KobitBalance__DataRefreshed(object sender, EventArgs e)
        {
            data_refresh();
        }

        /// <summary>
        /// The answer is keyed by lower-case symbol ("btc", "krw"); rows use the upper-case symbol
        /// of the price feed. The answer carries no last price, so it is taken from the Korbit KRW
        /// price quote when that feed has registered it. Reached via DataRefreshed; called earlier,
        /// Balance_.Balance_ may be null and this throws.
        /// </summary>
        public void data_refresh(bool force = false)
        {
            var krw = MainViewModel.CurrencyManager_.CurrencyDic_["KRW"];
            foreach (var item in Balance_.Balance_)
            {
                var symbol = item.Key.ToUpper();
                if (!BalanceDataDic_.ContainsKey(symbol))
                {
                    BalanceDataDic_[symbol] = new ThisBalanceData() { Symbol_ = symbol };
                }

                var row = BalanceDataDic_[symbol];
                var in_use = Convert.ToDouble(item.Value.trade_in_use) + Convert.ToDouble(item.Value.withdrawal_in_use);
                row.Available_ = Convert.ToDouble(item.Value.available);
                row.InUse_ = in_use;
                row.Balance_ = row.Available_ + in_use;

                var last_key = QuoteKey.Price.KobitPrice.GetKey(symbol, QuoteKey.Price.Field.Last, krw.Type_);
                if (MainViewModel.DataFeedingManager_.QuoteDic_.ContainsKey(last_key))
                {
                    row.LastPrice_ = MainViewModel.DataFeedingManager_.QuoteDic_[last_key].Value_;
                }
            }
        }
        public ObservableDictionary<string, ThisBalanceData> BalanceDataDic_ { get; set; }
        public class ThisBalanceData : CoinBalanceData
        {
            public ThisBalanceData() { }
        }
    }
}
