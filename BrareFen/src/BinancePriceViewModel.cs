/*
 * Turns Binance ticker rows from a BinancePrice into per-coin display rows, grouped by quote
 * currency (BTC, ETH, BNB or USDT), and shows them through BinancePriceView. data_refresh splits
 * each ticker symbol into a coin and a quote currency. It then works out a KRW rate for that quote
 * currency from this source's USDT quotes and the USD/KRW quote. Next it hands the row to
 * data_refresh_each, which creates or updates the entry in the matching dictionary. Currencies and
 * quotes are resolved once in the constructor, so MainViewModel's managers must be ready before
 * construction.
 */
using System;
using System.Linq;
using System.Windows.Controls;

namespace BrareFen
{
    public class BinancePriceViewModel : CryptoPriceViewModel
    {
        #region 데이터
        public BinancePrice BinancePrice_ { get; set; }
        #endregion

        #region 현재 정보
        /// <summary>
        /// Display row for one trading pair; the base constructor always gets the source key
        /// "binanceprice".
        /// </summary>
        public class ThisData : CryptoExchangePriceData
        {
            public ThisData( string coinName, Currency base_currency ) : base( "binanceprice", coinName, base_currency ) { }

            /// <summary>
            /// Builds the exchange trade page address from the coin, an underscore and the quote
            /// symbol, e.g. ETH_BTC.
            /// </summary>
            public override string homepageLink()
            {
                return "https://www.binance.com/trade.html?symbol=" + CoinName_ + "_" + BaseCurrency_.Symbol_;
            }
        };

        /// <summary>
        /// Rows of BTC-quoted pairs keyed by coin symbol; the ETH, BNB and USDT dictionaries hold
        /// their pairs the same way.
        /// </summary>
        public ObservableDictionary<string, ThisData> BTC_ThisDataDic_ { get; set; }
        public Currency BTCBaseCurrency_ { get; set; }
        /// <summary>
        /// Last BTC price in USDT on this source, used to turn BTC-quoted prices into KRW.
        /// </summary>
        public Quote ThisBTCUSDT_ { get; set; }

        public ObservableDictionary<string, ThisData> ETH_ThisDataDic_ { get; set; }
        public Currency ETHBaseCurrency_ { get; set; }
        public Quote ThisETHUSDT_ { get; set; }

        public ObservableDictionary<string, ThisData> BNB_ThisDataDic_ { get; set; }
        public Currency BNBBaseCurrency_ { get; set; }
        public Quote ThisBNBUSDT_ { get; set; }

        public ObservableDictionary<string, ThisData> USDT_ThisDataDic_ { get; set; }
        public Currency USDTBaseCurrency_ { get; set; }

        /// <summary>
        /// USD to KRW rate; USDT prices are converted with it as if USDT were USD.
        /// </summary>
        public Quote ConversionFxRateQuote_ { get; set; }
        #endregion

        #region 함수

        public BinancePriceViewModel( BinancePrice bithumbprice )
        {
            BinancePrice_ = bithumbprice;

            BTC_ThisDataDic_ = new ObservableDictionary<string, ThisData>();
            USDT_ThisDataDic_ = new ObservableDictionary<string, ThisData>();
            ETH_ThisDataDic_ = new ObservableDictionary<string, ThisData>();
            BNB_ThisDataDic_ = new ObservableDictionary<string, ThisData>();

            // Currencies and quotes are looked up once here; each refresh only reads the quotes'
            // current Value_.
            BTCBaseCurrency_ = MainViewModel.CurrencyManager_.CurrencyDic_[ "BTC" ];
            ETHBaseCurrency_ = MainViewModel.CurrencyManager_.CurrencyDic_[ "ETH" ];
            BNBBaseCurrency_ = MainViewModel.CurrencyManager_.CurrencyDic_[ "BNB" ];
            USDTBaseCurrency_ = MainViewModel.CurrencyManager_.CurrencyDic_[ "USDT" ];

            ConversionFxRateQuote_ = MainViewModel.CurrencyManager_.MainFxRateProvider_.GetFxRateQuote( "USD", "KRW" );
            ThisBTCUSDT_ = MainViewModel.DataFeedingManager_.GetSimpleQuote( QuoteKey.Price.GetKey( "binanceprice", "BTC", QuoteKey.Price.Field.Last, USDTBaseCurrency_.Type_ ), USDTBaseCurrency_ );
            ThisETHUSDT_ = MainViewModel.DataFeedingManager_.GetSimpleQuote( QuoteKey.Price.GetKey( "binanceprice", "ETH", QuoteKey.Price.Field.Last, USDTBaseCurrency_.Type_ ), USDTBaseCurrency_ );
            ThisBNBUSDT_ = MainViewModel.DataFeedingManager_.GetSimpleQuote( QuoteKey.Price.GetKey( "binanceprice", "BNB", QuoteKey.Price.Field.Last, USDTBaseCurrency_.Type_ ), USDTBaseCurrency_ );
        }

        public override void data_refresh( bool force = false )
        {
            try
            {
                int nService = 0;
                int nETHService = 0;
                int nUSDTService = 0;
                int nBNBService = 0;

                double conversion_rate = 1.0;
                foreach( BinancePrice.Coin_Json2 item in BinancePrice_.PriceData_ )
                {
                    // The quote currency is taken from the last three characters, e.g. ETHBTC
                    // gives coin ETH and quote BTC; a symbol shorter than three characters throws
                    // and ends the pass in the catch.
                    var length = item.s.Length;
                    var szFiatCoin = item.s.Substring( length - 3, 3 );
                    var szCoin = item.s.Substring( 0, length - 3 );

                    if( "BTC" == szFiatCoin )
                    {
                        // KRW value of one quote unit: with BTCUSDT at 60000 and USD/KRW at 1300
                        // the rate is 78,000,000, so an ETHBTC price of 0.05 converts to
                        // 3,900,000.
                        conversion_rate = ThisBTCUSDT_.Value_ * ConversionFxRateQuote_.Value_;
                        data_refresh_each( BTC_ThisDataDic_, item, szCoin, BTCBaseCurrency_, conversion_rate, ref nService );
                    }
                    else if( "ETH" == szFiatCoin )
                    {
                        conversion_rate = ThisETHUSDT_.Value_ * ConversionFxRateQuote_.Value_;
                        data_refresh_each( ETH_ThisDataDic_, item, szCoin, ETHBaseCurrency_, conversion_rate, ref nETHService );
                    }
                    else if( "SDT" == szFiatCoin )
                    {
                        // USDT has four characters, so SDT marks it and the coin is cut four
                        // characters from the end, e.g. BTCUSDT gives BTC; the rate is USD/KRW
                        // directly.
                        conversion_rate = ConversionFxRateQuote_.Value_;
                        szCoin = item.s.Substring( 0, length - 4 );
                        data_refresh_each( USDT_ThisDataDic_, item, szCoin, USDTBaseCurrency_, conversion_rate, ref nUSDTService );
                    }
                    else if( "BNB" == szFiatCoin )
                    {
                        conversion_rate = ThisBNBUSDT_.Value_ * ConversionFxRateQuote_.Value_;
                        data_refresh_each( BNB_ThisDataDic_, item, szCoin, BNBBaseCurrency_, conversion_rate, ref nBNBService );
                    }
                    else
                    {
                        // Pairs in any other quote currency are logged and skipped.
                        MainViewModel.LogViewModel_.addOutput( "BinancePriceView : " + szCoin + "-" + szFiatCoin + " missing" );
                    }
                }
            }
            catch( Exception e )
            {
                // An exception stops the remaining rows for this pass and is only logged.
                MainViewModel.LogViewModel_.addOutput( "BinancePriceView : " + e.Message );
            }
        }

        /// <summary>
        /// Creates the row for a symbol the first time it is seen and afterwards overwrites its
        /// values in place; i counts the rows handled for the group.
        /// </summary>
        private void data_refresh_each( ObservableDictionary<string, ThisData> data, BinancePrice.Coin_Json2 item, string symbol, Currency base_currency, double conversion_rate, ref int i )
        {
            if( false == data.ContainsKey( symbol ) )
            {
                data[ symbol ] = new ThisData( symbol, base_currency );
            }
            ThisData t = data[ symbol ];

            t.Last_.Value_ = Convert.ToDouble( item.c );
            t.Conversion_.Value_ = Convert.ToDouble( item.c ) * conversion_rate;

            t.ChangePrice_.Value_ = Convert.ToDouble( item.p );
            // The source gives a percentage, which is stored as a fraction, so 2.5 becomes 0.025.
            t.Change_.Value_ = Convert.ToDouble( item.P ) / 100.0;

            t.TradeAmount_.Value_ = Convert.ToDouble( item.v );
            // Volume times the converted last price, so Conversion_ must already be set above.
            t.TradeAmountPrice_.Value_ = Convert.ToDouble( item.v ) * t.Conversion_.Value_;

            ++i;
        }

        public override Control view()
        {
            // Each call creates a new view bound to this view model.
            var view = new BinancePriceView();
            view.setViewModel( this );
            return view;
        }
        #endregion
    }
}
