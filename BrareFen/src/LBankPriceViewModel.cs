/*
 * Turns the latest spot ticker list into tables of display rows, one table per base currency, with
 * prices converted to KRW. The constructor resolves the currencies, the USD-to-KRW rate and the
 * USDT price quotes of BTC, ETH, QTUM and BTS once. Each data_refresh then walks
 * LBankPrice_.PriceSpotListData_, picks the table and conversion rate from the pair's base coin,
 * and creates or updates a ThisData row through data_refresh_each. view builds the control for
 * this model.
 */
using System;
using System.Linq;
using System.Windows.Controls;

namespace BrareFen
{
    public class LBankPriceViewModel : CryptoPriceViewModel
    {
        public LBankPrice LBankPrice_ { get; set; }
        public LBankPriceViewModel(LBankPrice price)
        {
            LBankPrice_ = price;
            BTC_ThisDataDic_ = new ObservableDictionary<string, ThisData>();
            USDT_ThisDataDic_ = new ObservableDictionary<string, ThisData>();
            ETH_ThisDataDic_ = new ObservableDictionary<string, ThisData>();
            QTUM_ThisDataDic_ = new ObservableDictionary<string, ThisData>();
            BTS_ThisDataDic_ = new ObservableDictionary<string, ThisData>();

            BTCBaseCurrency_ = MainViewModel.CurrencyManager_.CurrencyDic_["BTC"];
            ETHBaseCurrency_ = MainViewModel.CurrencyManager_.CurrencyDic_["ETH"];
            QTUMBaseCurrency_ = MainViewModel.CurrencyManager_.CurrencyDic_["QTUM"];
            BTSBaseCurrency_ = MainViewModel.CurrencyManager_.CurrencyDic_["BTS"];
            USDTBaseCurrency_ = MainViewModel.CurrencyManager_.CurrencyDic_["USDT"];
            ConversionFxRateQuote_ = MainViewModel.CurrencyManager_.MainFxRateProvider_.GetFxRateQuote("USD", "KRW");

            // These quote objects are looked up once; their Value_ is read again on every refresh
            // to build the conversion rate.
            ThisBTCUSDT_ = MainViewModel.DataFeedingManager_.GetSimpleQuote(
                QuoteKey.Price.GetKey("LBankprice", "BTC", QuoteKey.Price.Field.Last, USDTBaseCurrency_.Type_), USDTBaseCurrency_);

            ThisETHUSDT_ = MainViewModel.DataFeedingManager_.GetSimpleQuote(
                QuoteKey.Price.GetKey("LBankprice", "ETH", QuoteKey.Price.Field.Last, USDTBaseCurrency_.Type_), USDTBaseCurrency_);
			
			 ThisQTUMUSDT_ = MainViewModel.DataFeedingManager_.GetSimpleQuote(
                QuoteKey.Price.GetKey("LBankprice", "QTUM", QuoteKey.Price.Field.Last, USDTBaseCurrency_.Type_), USDTBaseCurrency_);
			
			 ThisBTSUSDT_ = MainViewModel.DataFeedingManager_.GetSimpleQuote(
                QuoteKey.Price.GetKey("LBankprice", "BTS", QuoteKey.Price.Field.Last, USDTBaseCurrency_.Type_), USDTBaseCurrency_);
		}

        /// <summary>
        /// Each table maps a coin code to its row for pairs quoted in that base coin; the code here
        /// only adds rows, never removes them.
        /// </summary>
        public ObservableDictionary<string, ThisData> BTC_ThisDataDic_ { get; set; }
        public Currency BTCBaseCurrency_ { get; set; }
        public Quote ThisBTCUSDT_ { get; set; }

        public ObservableDictionary<string, ThisData> ETH_ThisDataDic_ { get; set; }
        public Currency ETHBaseCurrency_ { get; set; }
        public Quote ThisETHUSDT_ { get; set; }

        public ObservableDictionary<string, ThisData> QTUM_ThisDataDic_ { get; set; }
        public Currency QTUMBaseCurrency_ { get; set; }
        public Quote ThisQTUMUSDT_ { get; set; }

        public ObservableDictionary<string, ThisData> BTS_ThisDataDic_ { get; set; }
        public Currency BTSBaseCurrency_ { get; set; }
        public Quote ThisBTSUSDT_ { get; set; }

        public ObservableDictionary<string, ThisData> USDT_ThisDataDic_ { get; set; }
        public Currency USDTBaseCurrency_ { get; set; }

        public ObservableDictionary<string, ThisData> Index_ThisDataDic_ { get; set; }


        public Quote ConversionFxRateQuote_ { get; set; }

        public override void data_refresh(bool force = false)
        {
            try
            {
                int btc_count = 0, eth_count = 0, usdt_count = 0, qtum_count=0, bts_count=0;
                double conversion_rate = 1;

                foreach (var pricedata_tle in LBankPrice_.PriceSpotListData_)
                {
                    // A symbol such as eth_btc splits into coin ETH and base BTC. A symbol without
                    // an underscore throws on index 1, which the outer catch logs, and the rest of
                    // the list is skipped for this refresh.
                    var symbol_array_split = pricedata_tle.symbol.Split('_');
                    string base_coin = symbol_array_split[1].ToUpper();
                    string coin = symbol_array_split[0].ToUpper();

                    switch (base_coin)
                    {
                        case "BTC":
                            // The base coin's USDT price times the USD-to-KRW rate gives KRW per
                            // base unit, e.g. 60,000 × 1,300 = 78,000,000 for BTC.
                            conversion_rate = ThisBTCUSDT_.Value_ * ConversionFxRateQuote_.Value_;
                            data_refresh_each(BTC_ThisDataDic_, pricedata_tle.ticker, coin, BTCBaseCurrency_, conversion_rate, ref btc_count);
                            break;
                        case "ETH":
                            conversion_rate = ThisETHUSDT_.Value_ * ConversionFxRateQuote_.Value_;
                            data_refresh_each(ETH_ThisDataDic_, pricedata_tle.ticker, coin, ETHBaseCurrency_, conversion_rate, ref eth_count);
                            break;
                        case "USDT":
                            // USDT is taken as one USD, so the FX rate alone is the conversion
                            // rate.
                            conversion_rate = ConversionFxRateQuote_.Value_;
                            data_refresh_each(USDT_ThisDataDic_, pricedata_tle.ticker, coin, USDTBaseCurrency_, conversion_rate, ref usdt_count);
                            break;
                        case "QTUM":
                            conversion_rate = ThisQTUMUSDT_.Value_ * ConversionFxRateQuote_.Value_;
                            data_refresh_each(QTUM_ThisDataDic_, pricedata_tle.ticker, coin, QTUMBaseCurrency_, conversion_rate, ref qtum_count);
                            break;
                        case "BTS":
                            conversion_rate = ThisBTSUSDT_.Value_ * ConversionFxRateQuote_.Value_;
                            data_refresh_each(BTS_ThisDataDic_, pricedata_tle.ticker, coin, BTSBaseCurrency_, conversion_rate, ref bts_count);
                            break;
                        default:
                            // Pairs with any other base coin are logged and not shown.
                            MainViewModel.LogViewModel_.addOutput("LBankPriceView : " + coin + "-" + base_coin + " missing");
                            break;
                    }

                    
                }
            }
            catch (Exception e)
            {
                MainViewModel.LogViewModel_.addOutput("LBankPriceView : " + e.Message);
            }
        }

        /// <summary>
        /// Creates the row the first time a coin appears; later refreshes update that same object
        /// in place. i counts the rows touched for the caller.
        /// </summary>
        void data_refresh_each(ObservableDictionary<string, ThisData> data, CommonCoin_Json item, string symbol, Currency base_currency, double conversion_rate, ref int i)
        {
            if (!data.ContainsKey(symbol))
            {
                data[symbol] = new ThisData(symbol, base_currency);
            }
            var td = data[symbol];

            td.Last_.Value_ = item.Last();
            // The converted price is the last price in the base coin times the rate, e.g. 0.001
            // BTC × 78,000,000 = 78,000 KRW.
            td.Conversion_.Value_ = item.Last() * conversion_rate;
            td.ChangePrice_.Value_ = item.ChangePrice();
            td.Change_.Value_ = item.Change();
            td.TradeAmount_.Value_ = item.TradeAmount();
            // Trade amount value uses the converted price set just above, e.g. 500 × 78,000 =
            // 39,000,000, so Conversion_ must be assigned first.
            td.TradeAmountPrice_.Value_ = item.TradeAmount() * td.Conversion_.Value_;
            i++;
        }

        /// <summary>
        /// Each call creates a new view and gives it this model.
        /// </summary>
        public override Control view()
        {
            var view = new LBankPriceView();
            view.setViewModel(this);
            return view;
        }

        public class ThisData : CryptoExchangePriceData
        {
            public ThisData(string coinName, Currency base_currency) : base("lbankprice", coinName, base_currency)
            {

            }

            public override String homepageLink()
            {
                // The address ends in the lower-cased coin and base symbols joined by an
                // underscore, so ETH on BTC gives product=eth_btc.
                return "https://www.LBank.com/market?product=" + CoinName_.ToLower() + "_" + BaseCurrency_.Symbol_.ToLower();
            }
        }
    }
}
