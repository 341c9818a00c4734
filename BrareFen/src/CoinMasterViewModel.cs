using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Controls;

namespace BrareFen
{
    /// <summary>
    /// One coin's price history, taken from the Binance 24-hour tickers of its USDT market. Each
    /// refresh that changes the last price adds a point, for the area chart, with its change from
    /// the point before, for the bar chart.
    /// </summary>
    public class CoinMasterViewModel : IView
    {
        public CoinMasterViewModel(string coinSymbol)
        {
            CoinSymbol_ = coinSymbol;
            PriceHistory_ = new ObservableCollection<PriceData>();

            var binance = MainViewModel.DataFeedingManager_.CryptoExchanges_["binance"] as Binance;
            QuoteProvider_ = binance.BinancePrice_;

            var usdt = MainViewModel.CurrencyManager_.CurrencyDic_["USDT"];
            // The same quote the Binance price pane writes, so both show one value.
            LastPrice_ = MainViewModel.DataFeedingManager_.GetSimpleQuote(QuoteKey.Price.BinancePrice.GetKey(coinSymbol, QuoteKey.Price.Field.Last, usdt.Type_), usdt);
        }

        public string CoinSymbol_ { get; set; }
        public BinancePrice QuoteProvider_ { get; set; }
        public Quote LastPrice_ { get; set; }
        public ObservableCollection<PriceData> PriceHistory_ { get; set; }

        public class PriceData
        {
            public string Time_ { get; set; }
            public double Value_ { get; set; }
            public double Change_ { get; set; }
        }

        /// <summary>
        /// Copies the coin's last price out of the provider's tickers into LastPrice_.
        /// </summary>
        public void Quote__DataRefreshed(object sender, EventArgs e)
        {
            try
            {
                foreach (BinancePrice.Coin_Json2 item in QuoteProvider_.PriceData_)
                {
                    if (item.s == CoinSymbol_ + "USDT")
                    {
                        LastPrice_.Value_ = Convert.ToDouble(item.c);
                    }
                }
            }
            catch (Exception ex)
            {
                MainViewModel.LogViewModel_.addOutput(CoinSymbol_ + " Info : " + ex.Message);
            }
        }

        /// <summary>
        /// A quote raises Value_ only when the value really changes, so an unchanged price adds no
        /// point. The first point has no change.
        /// </summary>
        public void LastPrice__PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Value_")
            {
                PriceHistory_.Add(new PriceData()
                {
                    Time_ = DateTime.Now.ToString("HH:mm:ss"),
                    Value_ = LastPrice_.Value_,
                    Change_ = PriceHistory_.Count == 0 ? 0.0 : LastPrice_.Value_ - LastPrice_.PreValue_,
                });
            }
        }

        public Control view()
        {
            var view = new CoinMasterView();
            view.setViewModel(this);
            return view;
        }
    }
}
