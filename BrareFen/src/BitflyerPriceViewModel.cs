/*
 * Turns the price model's ticker dictionary into rows for the view. Each row holds the last price,
 * a KRW-converted price, the volume and the volume's converted value. The constructor fixes JPY as
 * the exchange currency and KRW as the conversion currency, and takes a JPY→KRW quote and a BTC
 * last-price quote from the data feed. data_refresh matches dictionary position to list position,
 * so rows stay aligned only while the dictionary's enumeration order is stable.
 */
using System;
using System.Net.Http;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;

namespace BrareFen
{
    public class BitflyerPriceViewModel : CryptoPriceViewModel
    {
        public BitflyerPrice BitflyerPrice_ { get; set; }
        public BitflyerPriceViewModel(BitflyerPrice Bitflyerprice) {
            BitflyerPrice_ = Bitflyerprice;
            ThisDataList_ = new System.Collections.ObjectModel.ObservableCollection<ThisData>();
            ExchangeCurrency_ = MainViewModel.CurrencyManager_.CurrencyDic_["JPY"];
            ConversionCurrency_ = MainViewModel.CurrencyManager_.CurrencyDic_["KRW"];
            ConversionFxRateQuote_ = MainViewModel.CurrencyManager_.MainFxRateProvider_.GetFxRateQuote("JPY", "KRW");
            ThisBTCJPY_ = MainViewModel.DataFeedingManager_.GetSimpleQuote(QuoteKey.Price.GetKey("bitflyerprice", "BTC", QuoteKey.Price.Field.Last, ExchangeCurrency_.Type_), ExchangeCurrency_);
        }
        public System.Collections.ObjectModel.ObservableCollection<ThisData> ThisDataList_ { get; set; }
        public Currency ExchangeCurrency_ { get; set; }
        public Currency ConversionCurrency_ { get; set; }
        public Quote ConversionFxRateQuote_ { get; set; }
        public Quote ThisBTCJPY_ { get; set; }
        /// <summary>
        /// Splits the key at underscores and uses the first two parts. For example, "BTC_JPY" gives
        /// coin BTC and quote JPY, and reaches the last return with a JPY→KRW rate. "ETH_BTC" takes
        /// the BTC branch. A key with no underscore throws at codeinfo[1], which data_refresh
        /// catches.
        /// </summary>
        public ThisData parsing(string key,BitflyerPrice.Coin_Json coin_data) {

            var codeinfo = key.Split('_');
            string quote = codeinfo[1];
            string coin = codeinfo[0];
            // Futures keys such as "BTCJPY_MAT1WK" and the "FX_BTC_JPY" key are priced in JPY. The
            // full key becomes the coin name and the product code becomes the alias.
            if (coin =="BTCJPY" || coin =="FX") {
                Currency currency = MainViewModel.CurrencyManager_.CurrencyDic_["JPY"];
                return new ThisData(key, currency, coin_data.product_code) { ConversionRateQuote_ = ConversionFxRateQuote_ };
            }
            if (quote == "BTC") {
                ThisData new_thisdata = new ThisData(coin, MainViewModel.CurrencyManager_.CurrencyDic_[quote], "");
                // A BTC-quoted price needs two steps to reach KRW, so the BTC-in-JPY quote is
                // chained with the JPY→KRW quote.
                CompositeQuote composite = new CompositeQuote(ThisBTCJPY_, ConversionFxRateQuote_);
                new_thisdata.ConversionRateQuote_ = composite;
                return new_thisdata;
            }
            return new ThisData(coin, MainViewModel.CurrencyManager_.CurrencyDic_[quote], "") { ConversionRateQuote_ = MainViewModel.CurrencyManager_.MainFxRateProvider_.GetFxRateQuote(quote, "KRW") };
        }

        public override void data_refresh(bool force = false)
        {
            try {
                int idx = 0;
                foreach (var item in BitflyerPrice_.PriceData_) {
                    var key = item.Key;
                    // A row is appended only when this position has none yet, so each position is
                    // parsed once and then only updated.
                    if (ThisDataList_.Count == idx) {
                        ThisDataList_.Add(parsing(key, item.Value));
                    }
                    var data = ThisDataList_[idx];
                    data.Last_.Value_ = Convert.ToDouble(item.Value.ltp);
                    // For example, an ltp of 5,000,000 at a rate of 9 gives 45,000,000.
                    data.Conversion_.Value_ = Convert.ToDouble(item.Value.ltp) * data.ConversionRateQuote_.Value_;
                    data.TradeAmount_.Value_ = Convert.ToDouble(item.Value.volume_by_product);
                    // Multiplies by the converted price, so the result is in the conversion
                    // currency. For example, volume 1,000 × 45,000,000 gives 45,000,000,000.
                    data.TradeAmountPrice_.Value_ = Convert.ToDouble(item.Value.volume_by_product) * data.Conversion_.Value_;
                    idx++;
                }
                
            } catch (Exception ex) {
                // One bad item stops the updates for all items after it.
                BrareFen.MainViewModel.LogViewModel_.addOutput("BitflyerPriceView :l " + ex.Message);
            }

            

        }
        public override System.Windows.Controls.Control view()
        {
            var view_ = new BitflyerPriceView();
            view_.setViewModel(this);
            return view_;
        }
        public class ThisData : CryptoExchangePriceData
        {
            private Quote conversionRateQuote_;
            public ThisData(string coinName,Currency base_currency, string aliasCoinName = "") :
                base("bitflyerprice", coinName, base_currency)
            {
                AliasCoinName_ = aliasCoinName;
                CoinName_ = coinName;
            }
            public string AliasCoinName_ { get; set; }
            /// <summary>
            /// Traces: BTC/JPY ends in "btc"; the FX key ends in "btcfx"; a futures row ends in its
            /// lowercased product code; an ETH row quoted in BTC ends in "ethbtc".
            /// </summary>
            public override string homepageLink()
            {
                string home = "https://lightning.bitflyer.jp/trade/";
                if (CoinName_ == "BTC" && BaseCurrency_.Symbol_ == "JPY")
                {
                    home += "btc";
                } else if (CoinName_ == "FX_BTC_JPY") {
                    home += "btcfx";
                } else if (AliasCoinName_ != "") {
                    home += AliasCoinName_.ToLower();
                } else {
                    home = home + CoinName_.ToLower() + BaseCurrency_.Symbol_.ToLower();
                }
                return home;
            }
            
            public Quote ConversionRateQuote_
            {
                get { return conversionRateQuote_; }
                set
                {
                    // The change notification fires only when the value actually differs.
                    if (conversionRateQuote_ != value)
                    {
                        conversionRateQuote_ = value;
                        RaisePropertyChanged("ConversionRateQuote_");
                    }
                }
            }
        }
    }

}
