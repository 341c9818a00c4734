/*
 * Shows Kraken ticker prices grouped by quote currency, with each price also converted into KRW.
 * The constructor creates one observable dictionary per quote currency (BTC, ETH, USD, EUR, CAD,
 * JPY, GBP), looks up the matching Currency objects and fetches the Quote objects used for
 * conversion: USD to KRW, plus each quote currency's rate against USD. data_refresh walks the
 * parsed Kraken ticker result, splits each pair name into coin and quote currency, and picks a KRW
 * rate for that currency. It then passes the ticker to data_refresh_each, which fills or creates
 * that coin's ThisData row.
 */
using System.Collections.Generic;
using System.Windows.Controls;

namespace BrareFen
{
    public class KrakenPriceViewModel : CryptoPriceViewModel
    {
        /// <summary>
        /// Holds both the ticker data (PriceData_) and the pair metadata (MasterData_) read by
        /// data_refresh; each refresh reads whatever it holds at call time.
        /// </summary>
        public KrakenPrice KrakenPrice_ { get; set; }
        public KrakenPriceViewModel(KrakenPrice price)
        {
            KrakenPrice_ = price;
            // Keyed by coin symbol and filled lazily by data_refresh_each, so these stay empty
            // until the first refresh.
            BTC_ThisDataDic_ = new ObservableDictionary<string, ThisData>();
            USD_ThisDataDic_ = new ObservableDictionary<string, ThisData>();
            ETH_ThisDataDic_ = new ObservableDictionary<string, ThisData>();
            EUR_ThisDataDic_ = new ObservableDictionary<string, ThisData>();
            CAD_ThisDataDic_ = new ObservableDictionary<string, ThisData>();
            JPY_ThisDataDic_ = new ObservableDictionary<string, ThisData>();
            GBP_ThisDataDic_ = new ObservableDictionary<string, ThisData>();
            // These lookups need the currency manager to already hold all seven codes; the
            // Currency objects become the base currency of new ThisData rows.
            BTCBaseCurrency_ = MainViewModel.CurrencyManager_.CurrencyDic_["BTC"];
            ETHBaseCurrency_ = MainViewModel.CurrencyManager_.CurrencyDic_["ETH"];
            EURBaseCurrency_ = MainViewModel.CurrencyManager_.CurrencyDic_["EUR"];
            CADBaseCurrency_ = MainViewModel.CurrencyManager_.CurrencyDic_["CAD"];
            USDBaseCurrency_ = MainViewModel.CurrencyManager_.CurrencyDic_["USD"];
            JPYBaseCurrency_ = MainViewModel.CurrencyManager_.CurrencyDic_["JPY"];
            GBPBaseCurrency_ = MainViewModel.CurrencyManager_.CurrencyDic_["GBP"];
            // The KRW value of one USD; every conversion rate in data_refresh is built from it.
            ConversionFxRateQuote_ =  MainViewModel.CurrencyManager_.MainFxRateProvider_.GetFxRateQuote("USD", "KRW");
            // The Quote objects are fetched once here; data_refresh reads their Value_ on each
            // pass and so uses whatever value they hold at that moment.
            ThisBTCUSD_ = MainViewModel.DataFeedingManager_.GetSimpleQuote(QuoteKey.Price.GetKey("Krakenprice","BTC", QuoteKey.Price.Field.Last, USDBaseCurrency_.Type_), USDBaseCurrency_);
            ThisETHUSD_ = MainViewModel.DataFeedingManager_.GetSimpleQuote(QuoteKey.Price.GetKey("Krakenprice", "ETH", QuoteKey.Price.Field.Last, USDBaseCurrency_.Type_), USDBaseCurrency_);
            ThisEURUSD_ = MainViewModel.DataFeedingManager_.GetSimpleQuote(QuoteKey.Price.GetKey("Krakenprice", "EUR", QuoteKey.Price.Field.Last, USDBaseCurrency_.Type_), USDBaseCurrency_);
            // Kraken's pairs are USDCAD and USDJPY: USD priced in CAD and JPY.
            ThisUSDCAD_ = MainViewModel.DataFeedingManager_.GetSimpleQuote(QuoteKey.Price.GetKey("Krakenprice", "USD", QuoteKey.Price.Field.Last, CADBaseCurrency_.Type_), CADBaseCurrency_);
            ThisUSDJPY_ = MainViewModel.DataFeedingManager_.GetSimpleQuote(QuoteKey.Price.GetKey("Krakenprice", "USD", QuoteKey.Price.Field.Last, JPYBaseCurrency_.Type_), JPYBaseCurrency_);
            ThisGBPUSD_ = MainViewModel.DataFeedingManager_.GetSimpleQuote(QuoteKey.Price.GetKey("Krakenprice", "GBP", QuoteKey.Price.Field.Last, USDBaseCurrency_.Type_), USDBaseCurrency_);
        }

        public ObservableDictionary<string, ThisData> BTC_ThisDataDic_ { get; set; }
        public Currency BTCBaseCurrency_ { get; set; }
        public Quote ThisBTCUSD_ { get; set; }
        public ObservableDictionary<string, ThisData> ETH_ThisDataDic_ { get; set; }
        public Currency ETHBaseCurrency_ { get; set; }
        public Quote ThisETHUSD_ { get; set; }
        public ObservableDictionary<string, ThisData> EUR_ThisDataDic_ { get; set; }
        public Currency EURBaseCurrency_ { get; set; }
        public Quote ThisEURUSD_ { get; set; }
        public ObservableDictionary<string, ThisData> CAD_ThisDataDic_ { get; set; }
        public Currency CADBaseCurrency_ { get; set; }
        public Quote ThisUSDCAD_ { get; set; }

        public ObservableDictionary<string, ThisData> JPY_ThisDataDic_ { get; set; }
        public Currency JPYBaseCurrency_ { get; set; }
        public Quote ThisUSDJPY_ { get; set; }
        public ObservableDictionary<string, ThisData> GBP_ThisDataDic_ { get; set; }
        public Currency GBPBaseCurrency_ { get; set; }
        public Quote ThisGBPUSD_ { get; set; }

        public ObservableDictionary<string, ThisData> USD_ThisDataDic_ { get; set; }
        public Currency USDBaseCurrency_ { get; set; }      
        public Quote ConversionFxRateQuote_ { get; set; }

        /// <summary>
        /// Updates rows from the current Kraken data. Any exception, such as a pair key absent from
        /// MasterData_, is logged and ends the pass, so pairs not yet reached keep their old
        /// values.
        /// </summary>
        public override void data_refresh(bool force = false)
        {
            try
            {
                int btccount = 0;
                int ethcount = 0;
                int usdcount = 0;
                int eurcount = 0;
                int cadcount = 0;
                int jpycount = 0;
                int gbpcount = 0;
                // Reset for each pair by whichever branch matches, so no rate carries over from
                // one pair to the next.
                double conversionRate = 1;
                foreach (KeyValuePair<string, KrakenPrice.PriceData_Json.Coin_Json> kvp in KrakenPrice_.PriceData_.result)
                {                    
                    // The last three letters are the quote currency and the rest is the coin:
                    // XBTUSD gives coin XBT and base USD, ETHXBT gives coin ETH and base XBT. A
                    // name shorter than three letters throws and ends the pass.
                    string pairString = KrakenPrice_.MasterData_.result[kvp.Key].altname;
                    int pairLength = pairString.Length;
                    string basePairString = pairString.Substring(pairLength - 3, 3);
                    string coin = pairString.Substring(0, pairLength - 3);
                    // Kraken writes bitcoin as XBT; both parts are mapped to BTC to match the BTC
                    // dictionary and currency.
                    if (basePairString == "XBT")
                    {
                        basePairString = "BTC";
                    }
                    if (coin == "XBT")
                    {
                        coin = "BTC";
                    }
                    if (basePairString == "BTC")
                    {
                        // BTC price times USD per BTC times KRW per USD: at 30000 and 1300, a last
                        // price of 0.01 BTC converts to 390000.
                        conversionRate = ThisBTCUSD_.Value_*ConversionFxRateQuote_.Value_;
                        data_refresh_each(BTC_ThisDataDic_, kvp.Value, coin, BTCBaseCurrency_, conversionRate, ref btccount);
                    }
                    else if (basePairString == "ETH")
                    {
                        conversionRate = ThisETHUSD_.Value_ * ConversionFxRateQuote_.Value_;
                        data_refresh_each(ETH_ThisDataDic_, kvp.Value, coin, ETHBaseCurrency_, conversionRate, ref ethcount);
                    }
                    else if (basePairString == "USD")
                    {
                        // The price is already in USD, so only the USD to KRW rate applies.
                        conversionRate = ConversionFxRateQuote_.Value_;
                        data_refresh_each(USD_ThisDataDic_, kvp.Value, coin, USDBaseCurrency_, conversionRate, ref usdcount);
                    }
                    else if (basePairString == "EUR")
                    {
                        conversionRate = ThisEURUSD_.Value_ * ConversionFxRateQuote_.Value_;
                        data_refresh_each(EUR_ThisDataDic_, kvp.Value, coin, EURBaseCurrency_, conversionRate, ref eurcount);
                    }
                    else if (basePairString == "CAD")
                    {
                        // USDCAD gives CAD per USD, so KRW per CAD is KRW per USD divided by it:
                        // 1300 / 1.3 gives 1000.
                        conversionRate = ConversionFxRateQuote_.Value_ / ThisUSDCAD_.Value_;
                        data_refresh_each(CAD_ThisDataDic_, kvp.Value, coin, CADBaseCurrency_, conversionRate, ref cadcount);
                    }
                    else if (basePairString == "JPY")
                    {
                        // Same division as CAD: at 1300 KRW and 130 JPY per USD, one JPY is worth
                        // 10 KRW.
                        conversionRate = ConversionFxRateQuote_.Value_ / ThisUSDJPY_.Value_;
                        data_refresh_each(JPY_ThisDataDic_, kvp.Value, coin, JPYBaseCurrency_, conversionRate, ref jpycount);
                    }
                    else if (basePairString == "GBP")
                    {
                        conversionRate = ThisGBPUSD_.Value_ * ConversionFxRateQuote_.Value_;
                        data_refresh_each(GBP_ThisDataDic_, kvp.Value, coin, GBPBaseCurrency_, conversionRate, ref gbpcount);
                    }
                    else
                    {
                        // Pairs quoted in any other currency are logged and get no row.
                        MainViewModel.LogViewModel_.addOutput("KrakenPriceView : "+coin+"-"+ basePairString +" missing");
                        continue;
                    }                
                }                               
            }
            catch (System.Exception e)
            {
                MainViewModel.LogViewModel_.addOutput("KrakenPriceView : " + e.Message);
            }
        }

        /// <summary>
        /// Upserts one coin's row: the first call for a symbol creates a ThisData with the given
        /// base currency, and later calls overwrite its values on the same object. Bound views
        /// therefore keep showing that one object. The ref counter goes up by one per row.
        /// </summary>
        private void data_refresh_each(ObservableDictionary<string, ThisData> data,  CommonCoin_Json item, string symbol, Currency base_currency, double conversion_rate , ref int i)
        {
            if (!data.ContainsKey(symbol))
            {
                data[symbol] = new ThisData(symbol, base_currency);
            }
            ThisData thisData = data[symbol];
            thisData.Last_.Value_ = item.Last();
            thisData.Conversion_.Value_ = item.Last() * conversion_rate;
            thisData.ChangePrice_.Value_ = item.ChangePrice();
            thisData.Change_.Value_ = item.Change();
            thisData.TradeAmount_.Value_ = item.TradeAmount();
            // Volume times the converted price: 200 units at 1000 KRW gives 200000.
            thisData.TradeAmountPrice_.Value_ = item.TradeAmount() *thisData.Conversion_.Value_;
            i += 1;            
        }




        public override Control view()
        {
            KrakenPriceView krakenPriceView = new KrakenPriceView();
            krakenPriceView.setViewModel(this);
            return krakenPriceView;
        }

       
        /// <summary>
        /// One table row; the Krakenprice source name goes to the base with the coin and its base
        /// currency.
        /// </summary>
        public class ThisData : CryptoExchangePriceData
        {
            public ThisData(string coinName, Currency base_currency) : base("Krakenprice", coinName, base_currency)
            {
            }
       

            /// <summary>
            /// Joins the lowercased coin and base-currency symbols with an underscore, so ETH
            /// quoted in BTC ends in eth_btc.
            /// </summary>
            public override string homepageLink()
            {
                return "https://www.Kraken.com/market?product=" + CoinName_.ToLower() + "_" + BaseCurrency_.Symbol_.ToLower();
            }
        }


    }
}
