/*
 * Copies KobitPrice.PriceData_.data into ThisDataList_ for display, one row per entry, turning the
 * string fields into numbers priced in KRW. Rows are reused by position: a missing row is
 * appended, and a row whose coin differs is relabelled. view() returns a new KobitPriceView bound
 * to this view model.
 */
using System;
using System.Collections.ObjectModel;

using System.Windows.Controls;

namespace BrareFen
{
    public class KobitPriceViewModel : CryptoPriceViewModel
    {
        public KobitPrice KobitPrice_ { get; set; }
        public KobitPriceViewModel(KobitPrice kobitprice)
        {
            this.KobitPrice_ = kobitprice;

            this.ThisDataList_ = new ObservableCollection<ThisData>();
            // Needs a "KRW" entry in CurrencyManager_ when this view model is constructed.
            this.BaseCurrency_ = MainViewModel.CurrencyManager_.CurrencyDic_["KRW"];

        }
        public ObservableCollection<ThisData> ThisDataList_ { get; set; }
        public Currency BaseCurrency_ { get; set; }

        public class ThisData : CryptoExchangePriceData
        {
            public ThisData(string coinName, Currency base_currency) : base("kobitprice", coinName, base_currency)
            {
            }

            public override string homepageLink()
            {
                throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Row i mirrors the i-th dictionary entry in enumeration order. Rows beyond the
        /// dictionary's count are left untouched.
        /// </summary>
        public override void data_refresh(bool force = false)
        {
            try
            {
                int index = 0;
                foreach (var kv in this.KobitPrice_.PriceData_.data)
                {
                    if (this.ThisDataList_.Count == index)
                    {
                        this.ThisDataList_.Add(new ThisData(kv.Key, this.BaseCurrency_));
                    }

                    if (this.ThisDataList_[index].CoinName_ != kv.Key)
                    {
                        this.ThisDataList_[index].reset_quote(kv.Key, this.BaseCurrency_);
                    }

                    this.ThisDataList_[index].Last_.Value_ = Convert.ToDouble(kv.Value.last);
                    this.ThisDataList_[index].ChangePrice_.Value_ = Convert.ToDouble(kv.Value.change);
                    // changePercent is a percentage, so it is scaled to a fraction: "0.12" gives
                    // 0.0012.
                    this.ThisDataList_[index].Change_.Value_ = Convert.ToDouble(kv.Value.changePercent) / Convert.ToDouble(100.0);
                    this.ThisDataList_[index].TradeAmount_.Value_ = Convert.ToDouble(kv.Value.volume);
                    // Traded value in KRW is volume times last price: "905.2769" × "257000.0"
                    // gives about 232,656,163.3.
                    this.ThisDataList_[index].TradeAmountPrice_.Value_ = Convert.ToDouble(kv.Value.volume) * Convert.ToDouble(kv.Value.last);

                    index++;
                }

            }
            catch (Exception ex)
            {
                // A value that fails to parse stops the loop here, so this row and later rows keep
                // their earlier numbers.
                MainViewModel.LogViewModel_.addOutput("KobitPriceView :l " + ex.Message);
            }

        }

        public override Control view()
        {
            KobitPriceView control = new KobitPriceView();

            control.setViewModel(this);

            return control;
        }
    }
}
