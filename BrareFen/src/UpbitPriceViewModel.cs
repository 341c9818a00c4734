/*
 * Turns the ticker list held by an UpbitPrice instance into four display tables keyed by coin
 * symbol, one each for the trading currencies KRW, BTC, ETH and USDT. Each refresh walks the
 * records, splits every market code into its exchange and pair, and updates or creates the row for
 * that coin, so bound views see changes in place. The view method builds the matching control and
 * hands it this view model.
 */
using System;
using System.Windows.Controls;

namespace BrareFen
{
    public class UpbitPriceViewModel : CryptoPriceViewModel
    {
        public UpbitPrice UpbitPrice_ { get; set; }

        /// <summary>
        /// A display row for one coin against one trading currency, registered under the owner name
        /// upbitprice.
        /// </summary>
        public class ThisData : CryptoExchangePriceData
        {
            public ThisData(string coinName, Currency base_currency) : base("upbitprice", coinName, base_currency)
            {

            }
            /// <summary>
            /// Builds the market page address from the base currency symbol and the coin name; for
            /// example, KRW with BTC gives a code ending in KRW-BTC.
            /// </summary>
            public override string homepageLink()
            {
                return "https://upbit.com/exchange?code=CRIX.UPBIT." + BaseCurrency_.Symbol_ + "-" + CoinName_;
            }
        }

        public ObservableDictionary<string, ThisData> KRW_ThisDataDic_ { get; set; }
        public Currency KRWBaseCurrency_ { get; set; }

        public ObservableDictionary<string, ThisData> BTC_ThisDataDic_ { get; set; }
        public Currency BTCBaseCurrency_ { get; set; }

        public ObservableDictionary<string, ThisData> ETH_ThisDataDic_ { get; set; }
        public Currency ETHBaseCurrency_ { get; set; }

        public ObservableDictionary<string, ThisData> USDT_ThisDataDic_ { get; set; }
        public Currency USDTBaseCurrency_ { get; set; }

        public Quote ConversionFxRateQuote_ { get; set; }
        public UpbitPriceViewModel(UpbitPrice upbitprice)
        {
            UpbitPrice_ = upbitprice;
            BTC_ThisDataDic_ = new ObservableDictionary<string, ThisData>();
            USDT_ThisDataDic_ = new ObservableDictionary<string, ThisData>();
            ETH_ThisDataDic_ = new ObservableDictionary<string, ThisData>();
            KRW_ThisDataDic_ = new ObservableDictionary<string, ThisData>();
            BTCBaseCurrency_ = MainViewModel.CurrencyManager_.CurrencyDic_["BTC"];
            ETHBaseCurrency_ = MainViewModel.CurrencyManager_.CurrencyDic_["ETH"];
            KRWBaseCurrency_ = MainViewModel.CurrencyManager_.CurrencyDic_["KRW"];
            USDTBaseCurrency_ = MainViewModel.CurrencyManager_.CurrencyDic_["USDT"];
            ConversionFxRateQuote_ = MainViewModel.CurrencyManager_.MainFxRateProvider_.GetFxRateQuote("USD", "KRW");

        }
        public override void data_refresh(bool force = false)
        {
            try
            {

                var BTCCount = 0;
                var ETHCount = 0;
                var USDTCount = 0;
                var KRWCount = 0;
                var KRWConversionRate = 1.0;
                foreach (var item in UpbitPrice_.CoinPriceList_)
                {
                    // A code such as CRIX.UPBIT.KRW-BTC splits on dots into three parts, and the
                    // third part splits on the hyphen into the trading currency KRW on the left
                    // and the coin BTC on the right. A code with fewer parts throws an index
                    // exception, which the catch below logs.
                    var cc_str = item.code;
                    var cc = cc_str.Split('.');
                    var left_right = cc[2].Split('-');
                    var left = left_right[0];
                    var right = left_right[1];
                    if (cc[1] != "UPBIT")
                        return;

                    if (left == "KRW")
                    {
                        data_refresh_each(KRW_ThisDataDic_, item, right, KRWBaseCurrency_, KRWConversionRate, ref KRWCount);
                    }
                   else if (left == "BTC")
                    {
                        data_refresh_each(BTC_ThisDataDic_, item, right, BTCBaseCurrency_, KRWConversionRate, ref BTCCount);
                    }
                    else if (left == "ETH")
                    {
                        data_refresh_each(ETH_ThisDataDic_, item, right, ETHBaseCurrency_, KRWConversionRate, ref ETHCount);
                    }
                    else if (left == "USDT")
                    {
                        data_refresh_each(USDT_ThisDataDic_, item, right, USDTBaseCurrency_, KRWConversionRate, ref USDTCount);
                    }
                    else
                    {
                        // Any other trading currency has no table here and is not shown.
                        continue;
                    }
                }

            }
            catch (Exception ex)
            {
                MainViewModel.LogViewModel_.addOutput("UpbitPriceView :l " + ex.Message);
            }
        }


        /// <summary>
        /// Creates the row the first time a symbol appears, then overwrites its last price, signed
        /// change, signed change rate, 24-hour volume and 24-hour traded value, showing any missing
        /// field as 0. Rows are reused and never removed here, so a coin that drops out of the feed
        /// keeps its last values. The counter is incremented once per record.
        /// </summary>
        private void data_refresh_each(ObservableDictionary<string, ThisData> data, UpbitPrice.CoinPrice_Json item, string symbol, Currency base_currency, double conversion_rate, ref int i)
        {
            if (!data.ContainsKey(symbol))
            {
                data[symbol] = new ThisData(symbol, base_currency);
            }
            var dds = data[symbol];
            dds.Last_.Value_ = item.tradePrice.HasValue ? item.tradePrice.Value : 0;
            dds.ChangePrice_.Value_ = item.signedChangePrice.HasValue ? item.signedChangePrice.Value : 0;
            dds.Change_.Value_ = item.signedChangeRate.HasValue ? item.signedChangeRate.Value : 0;
            dds.TradeAmount_.Value_ = item.accTradeVolume24h.HasValue ? item.accTradeVolume24h.Value : 0;
            dds.TradeAmountPrice_.Value_ = item.accTradePrice24h.HasValue ? item.accTradePrice24h.Value : 0;
            i = i + 1;
        }
        /// <summary>
        /// Creates a new view on each call and binds it to this view model, so several views can
        /// share the same tables.
        /// </summary>
        public override Control view()
        {
            UpbitPriceView ret = new UpbitPriceView();
            ret.setViewModel(this);
            return ret;
        }

    }
}
