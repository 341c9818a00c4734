using System;
using System.Collections.ObjectModel;
using System.Windows.Controls;

namespace BrareFen
{
    /// <summary>
    /// Mirrors BithumbPrice data into a row list with KRW as the base currency.
    /// </summary>
    public class BithumbPriceViewModel : CryptoPriceViewModel
    {
        public BithumbPrice BithumbPrice_ { get; set; }
        public BithumbPriceViewModel(BithumbPrice bithumbprice)
        {
            this.BithumbPrice_ = bithumbprice;

            this.ThisDataList_ = new ObservableCollection<ThisData>();
            this.BaseCurrency_ = MainViewModel.CurrencyManager_.CurrencyDic_["KRW"];
        }
        public ObservableCollection<ThisData> ThisDataList_ { get; set; }
        public Currency BaseCurrency_ { get; set; }

        public class ThisData : CryptoExchangePriceData
        {
            public ThisData(string coinName, Currency base_currency) : base("bithumbprice", coinName, base_currency)
            {
            }

            public override string homepageLink()
            {
                return "https://www.bithumb.com/trade/order/" + CoinName_ + "_KRW";
            }
        }

        /// <summary>
        /// Rows are matched to the ticker entries by position, as in the other KRW exchanges. An
        /// entry left null by the skipped "date" member gets no row.
        /// </summary>
        public override void data_refresh(bool force = false)
        {
            try
            {
                int index = 0;
                foreach (var kv in this.BithumbPrice_.PriceData_.data)
                {
                    if (kv.Value == null)
                        continue;

                    if (this.ThisDataList_.Count == index)
                    {
                        this.ThisDataList_.Add(new ThisData(kv.Key, this.BaseCurrency_));
                    }

                    if (this.ThisDataList_[index].CoinName_ != kv.Key)
                    {
                        this.ThisDataList_[index].reset_quote(kv.Key, this.BaseCurrency_);
                    }

                    this.ThisDataList_[index].Last_.Value_ = Convert.ToDouble(kv.Value.closing_price);
                    this.ThisDataList_[index].ChangePrice_.Value_ = Convert.ToDouble(kv.Value.fluctate_24H);
                    // The exchange sends percent, so "1.5" becomes 0.015 as a fraction.
                    this.ThisDataList_[index].Change_.Value_ = Convert.ToDouble(kv.Value.fluctate_rate_24H) / 100.0;
                    this.ThisDataList_[index].TradeAmount_.Value_ = Convert.ToDouble(kv.Value.units_traded_24H);
                    // The exchange sends the traded value in KRW itself.
                    this.ThisDataList_[index].TradeAmountPrice_.Value_ = Convert.ToDouble(kv.Value.acc_trade_value_24H);

                    index++;
                }
            }
            catch (Exception ex)
            {
                MainViewModel.LogViewModel_.addOutput("BithumbPriceView : " + ex.Message);
            }
        }

        public override Control view()
        {
            BithumbPriceView control = new BithumbPriceView();

            control.setViewModel(this);

            return control;
        }
    }
}
