/*
 * Builds a table of cross-exchange price spreads for a fixed set of coins, priced in KRW. The
 * constructor fills the coin set, picks the base currency and then calls set_quotes, which creates
 * one ExchangeCoinSpreadData row per coin, hands it each exchange's last-price Quote and
 * subscribes the row to every one of those quotes. Whenever a subscribed quote reports a new
 * Value_, that row recomputes its highest and lowest positive price and writes the absolute and
 * relative spread into its own spread quotes. regist_feeding asks each exchange's price view model
 * to start its feed, and view creates the bound control.
 */
namespace BrareFen
{
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Windows.Controls;
    using System.ComponentModel;

    public class ExchangeSpreadViewModel : IView
    {
        public static readonly int ExchangesNum_ = 5;

        /// <summary>
        /// Order matters: the coin set and BaseCurrency_ must both be filled before set_quotes
        /// runs, because set_quotes reads both to build the rows.
        /// </summary>
        public ExchangeSpreadViewModel()
        {
            DataList_ = new ObservableCollection<ExchangeCoinSpreadData>();
            // HashSet.Add ignores a code that is already present, so the repeated EOS and ICX adds
            // below leave 23 distinct codes and set_quotes builds exactly one row per code.
            DefinedCoinCodes_ = new HashSet<string>();
            DefinedCoinCodes_.Add("BTC");
            DefinedCoinCodes_.Add("ETH");
            DefinedCoinCodes_.Add("ETC");
            DefinedCoinCodes_.Add("LTC");
            DefinedCoinCodes_.Add("DASH");
            DefinedCoinCodes_.Add("ADA");
            DefinedCoinCodes_.Add("BCH");
            DefinedCoinCodes_.Add("XRP");
            DefinedCoinCodes_.Add("ZEC");
            DefinedCoinCodes_.Add("EOS");
            DefinedCoinCodes_.Add("QTUM");
            DefinedCoinCodes_.Add("EOS");
            DefinedCoinCodes_.Add("XMR");
            DefinedCoinCodes_.Add("ICX");
            DefinedCoinCodes_.Add("TRX");
            DefinedCoinCodes_.Add("NEO");
            DefinedCoinCodes_.Add("STRAT");
            DefinedCoinCodes_.Add("OMG");
            DefinedCoinCodes_.Add("SNT");
            DefinedCoinCodes_.Add("MTL");
            DefinedCoinCodes_.Add("ICX");
            DefinedCoinCodes_.Add("LSK");
            DefinedCoinCodes_.Add("SC");
            DefinedCoinCodes_.Add("IGNIS");
            DefinedCoinCodes_.Add("ZIL");
            // Every row and every exchange quote below is requested in this currency, so it must
            // be assigned before set_quotes is called.
            BaseCurrency_ = MainViewModel.CurrencyManager_.CurrencyDic_["KRW"];

            set_quotes();
        }

        public Currency BaseCurrency_ { get; set; }

        public ObservableCollection<ExchangeCoinSpreadData> DataList_ { get; set; }

        public HashSet<string> DefinedCoinCodes_ { get; set; }

        /// <summary>
        /// Each call appends a new set of rows without clearing DataList_, so calling it a second
        /// time would list every coin twice, each row with its own subscriptions to the same
        /// quotes. Rows follow the HashSet's enumeration order, and within a row LastPrices_ holds
        /// the exchanges in the order of the blocks below, from bithumb through coinex.
        /// </summary>
        public void set_quotes()
        {
            foreach (string coin_code in DefinedCoinCodes_)
            {
                // Creating the row already fetches its AbsSpread_ and PerSpread_ quotes, which
                // calc writes into later.
                ExchangeCoinSpreadData spread = new ExchangeCoinSpreadData(coin_code, BaseCurrency_);

                // The as-cast yields null if the "bithumb" entry is not a Bithumb, and the next
                // line would then throw; the same holds for every exchange block below.
                Bithumb bithumb = MainViewModel.DataFeedingManager_.CryptoExchanges_["bithumb"] as Bithumb;
                Quote bithumb_quote = bithumb.GetDefaultLastQuote(coin_code, BaseCurrency_);
                // The handler is attached before the quote is added, so a price update arriving in
                // between recomputes the spread over the quotes already in the list. Each later
                // change of this quote's Value_ recalculates the row.
                bithumb_quote.PropertyChanged += spread.LastPrice__PropertyChanged;
                spread.LastPrices_.Add(bithumb_quote);

                Upbit upbit = MainViewModel.DataFeedingManager_.CryptoExchanges_["upbit"] as Upbit;
                Quote upbit_quote = upbit.GetDefaultLastQuote(coin_code, BaseCurrency_);
                upbit_quote.PropertyChanged += spread.LastPrice__PropertyChanged;
                spread.LastPrices_.Add(upbit_quote);

                Kobit kobit = MainViewModel.DataFeedingManager_.CryptoExchanges_["kobit"] as Kobit;
                Quote kobit_quote = kobit.GetDefaultLastQuote(coin_code, BaseCurrency_);
                kobit_quote.PropertyChanged += spread.LastPrice__PropertyChanged;
                spread.LastPrices_.Add(kobit_quote);

                Coinone coinone = MainViewModel.DataFeedingManager_.CryptoExchanges_["coinone"] as Coinone;
                Quote coinone_quote = coinone.GetDefaultLastQuote(coin_code, BaseCurrency_);
                coinone_quote.PropertyChanged += spread.LastPrice__PropertyChanged;
                spread.LastPrices_.Add(coinone_quote);

                Binance binance = MainViewModel.DataFeedingManager_.CryptoExchanges_["binance"] as Binance;
                Quote binance_quote = binance.GetDefaultLastQuote(coin_code, BaseCurrency_);
                binance_quote.PropertyChanged += spread.LastPrice__PropertyChanged;
                spread.LastPrices_.Add(binance_quote);

                Bitfinex bitfinex = MainViewModel.DataFeedingManager_.CryptoExchanges_["bitfinex"] as Bitfinex;
                Quote bitfinex_quote = bitfinex.GetDefaultLastQuote(coin_code, BaseCurrency_);
                bitfinex_quote.PropertyChanged += spread.LastPrice__PropertyChanged;
                spread.LastPrices_.Add(bitfinex_quote);

                Bitflyer bitflyer = MainViewModel.DataFeedingManager_.CryptoExchanges_["bitflyer"] as Bitflyer;
                Quote bitflyer_quote = bitflyer.GetDefaultLastQuote(coin_code, BaseCurrency_);
                bitflyer_quote.PropertyChanged += spread.LastPrice__PropertyChanged;
                spread.LastPrices_.Add(bitflyer_quote);

                Bittrex bittrex = MainViewModel.DataFeedingManager_.CryptoExchanges_["bittrex"] as Bittrex;
                Quote bittrex_quote = bittrex.GetDefaultLastQuote(coin_code, BaseCurrency_);
                bittrex_quote.PropertyChanged += spread.LastPrice__PropertyChanged;
                spread.LastPrices_.Add(bittrex_quote);

                CEXIO cexio = MainViewModel.DataFeedingManager_.CryptoExchanges_["cexio"] as CEXIO;
                Quote cexio_quote = cexio.GetDefaultLastQuote(coin_code, BaseCurrency_);
                cexio_quote.PropertyChanged += spread.LastPrice__PropertyChanged;
                spread.LastPrices_.Add(cexio_quote);

                Huobi huobi = MainViewModel.DataFeedingManager_.CryptoExchanges_["huobi"] as Huobi;
                Quote huobi_quote = huobi.GetDefaultLastQuote(coin_code, BaseCurrency_);
                huobi_quote.PropertyChanged += spread.LastPrice__PropertyChanged;
                spread.LastPrices_.Add(huobi_quote);

                CoinEx coinex = MainViewModel.DataFeedingManager_.CryptoExchanges_["coinex"] as CoinEx;
                Quote coinex_quote = coinex.GetDefaultLastQuote(coin_code, BaseCurrency_);
                coinex_quote.PropertyChanged += spread.LastPrice__PropertyChanged;
                spread.LastPrices_.Add(coinex_quote);

                // The row becomes visible to bindings only after all exchange quotes are attached.
                DataList_.Add(spread);
            }
        }

        public void set_input()
        {
            BithumbPriceViewModel bithumb_view = MainViewModel.ViewModelManager_.ViewModels_["Bithumb Price"] as BithumbPriceViewModel;
        }

        /// <summary>
        /// Each call creates a new control bound to this same view model, so several views share
        /// one DataList_.
        /// </summary>
        public Control view()
        {
            ExchangeSpreadView view = new ExchangeSpreadView();
            view.setViewModel(this);
            return view;
        }

        /// <summary>
        /// Starts the price feed of every exchange view model, so that the quotes collected in
        /// set_quotes receive values. The lookups use display names such as "Bithumb Price", which
        /// must match the keys under which those view models were registered; a missing or
        /// mismatched key makes the lookup or the following call throw.
        /// </summary>
        public void regist_feeding()
        {
            BithumbPriceViewModel bithumb_view = MainViewModel.ViewModelManager_.ViewModels_["Bithumb Price"] as BithumbPriceViewModel;
            bithumb_view.regist_feeding(bithumb_view.BithumbPrice_);

            UpbitPriceViewModel upbit_view = MainViewModel.ViewModelManager_.ViewModels_["Upbit Price"] as UpbitPriceViewModel;
            upbit_view.regist_feeding(upbit_view.UpbitPrice_);

            KobitPriceViewModel kobit_view = MainViewModel.ViewModelManager_.ViewModels_["Kobit Price"] as KobitPriceViewModel;
            kobit_view.regist_feeding(kobit_view.KobitPrice_);

            CoinonePriceViewModel coinone_view = MainViewModel.ViewModelManager_.ViewModels_["Coinone Price"] as CoinonePriceViewModel;
            coinone_view.regist_feeding(coinone_view.CoinonePrice_);

            BinancePriceViewModel binance_view = MainViewModel.ViewModelManager_.ViewModels_["Binance Price"] as BinancePriceViewModel;
            binance_view.regist_feeding(binance_view.BinancePrice_);

            BitfinexPriceViewModel bitfinex_view = MainViewModel.ViewModelManager_.ViewModels_["Bitfinex Price"] as BitfinexPriceViewModel;
            bitfinex_view.regist_feeding(bitfinex_view.BitfinexPrice_);

            BitflyerPriceViewModel bitflyer_view = MainViewModel.ViewModelManager_.ViewModels_["Bitflyer Price"] as BitflyerPriceViewModel;
            bitflyer_view.regist_feeding(bitflyer_view.BitflyerPrice_);

            BittrexPriceViewModel bittrex_view = MainViewModel.ViewModelManager_.ViewModels_["Bittrex Price"] as BittrexPriceViewModel;
            bittrex_view.regist_feeding(bittrex_view.BittrexPrice_);

            CEXIOPriceViewModel cexio_view = MainViewModel.ViewModelManager_.ViewModels_["CEXIO Price"] as CEXIOPriceViewModel;
            cexio_view.regist_feeding(cexio_view.CEXIOPrice_);

            HuobiPriceViewModel huobi_view = MainViewModel.ViewModelManager_.ViewModels_["Huobi Price"] as HuobiPriceViewModel;
            huobi_view.regist_feeding(huobi_view.HuobiPrice_);

            CoinExPriceViewModel coinex_view = MainViewModel.ViewModelManager_.ViewModels_["CoinEx Price"] as CoinExPriceViewModel;
            coinex_view.regist_feeding(coinex_view.CoinExPrice_);
        }

        /// <summary>
        /// One table row: the coin symbol, the last-price quotes from all exchanges, and the spread
        /// figures derived from them. Each bound property raises PropertyChanged only when its
        /// value actually changes.
        /// </summary>
        public class ExchangeCoinSpreadData : INotifyPropertyChanged
        {
            private string symbol_;
            private List<Quote> lastPrices_;
            private SimpleQuote absSpread_;
            private SimpleQuote perSpread_;
            private double max_;
            private double min_;

            /// <summary>
            /// The price list starts empty and is filled by the outer set_quotes after
            /// construction, so calc sees an empty or partial list until every exchange quote has
            /// been added.
            /// </summary>
            public ExchangeCoinSpreadData(string coin_symbol, Currency base_currency)
            {
                symbol_ = coin_symbol;
                lastPrices_ = new List<Quote>();
                set_quotes(base_currency);
            }

            public void set_basecurrency(Currency base_currency)
            {
            }

            /// <summary>
            /// Obtains the absolute and the percentage spread quote from the data feeding manager,
            /// each under a key built from the symbol, the spread field and the base currency's
            /// type. calc only sets Value_ on these objects and never replaces them.
            /// </summary>
            private void set_quotes(Currency base_currency)
            {
                absSpread_ = MainViewModel.DataFeedingManager_.GetSimpleQuote(
                    QuoteKey.ExchangeSpread.GetKey(
                        symbol_,
                        QuoteKey.ExchangeSpread.Field.AbsSpread,
                        base_currency.Type_),
                        base_currency);

                perSpread_ = MainViewModel.DataFeedingManager_.GetSimpleQuote(
                    QuoteKey.ExchangeSpread.GetKey(
                        symbol_,
                        QuoteKey.ExchangeSpread.Field.PerSpread,
                        base_currency.Type_),
                        base_currency);
            }

            public event PropertyChangedEventHandler PropertyChanged;

            /// <summary>
            /// The null check lets the setters run safely when nothing is bound yet.
            /// </summary>
            protected void RaisePropertyChanged(string propertyName)
            {
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
                }
            }

            public string Symbol_
            {
                get { return symbol_; }
                set
                {
                    // Comparing first means that assigning the current value again raises no
                    // notification; the other setters follow the same rule.
                    if (symbol_ != value)
                    {
                        symbol_ = value;
                        RaisePropertyChanged("Symbol_");
                    }
                }
            }

            public List<Quote> LastPrices_
            {
                get { return lastPrices_; }
                set
                {
                    if (lastPrices_ != value)
                    {
                        lastPrices_ = value;
                        RaisePropertyChanged("LastPrices_");
                    }
                }
            }

            public SimpleQuote AbsSpread_
            {
                get { return absSpread_; }
                set
                {
                    if (absSpread_ != value)
                    {
                        absSpread_ = value;
                        RaisePropertyChanged("AbsSpread_");
                    }
                }
            }

            public SimpleQuote PerSpread_
            {
                get { return perSpread_; }
                set
                {
                    if (perSpread_ != value)
                    {
                        perSpread_ = value;
                        RaisePropertyChanged("PerSpread_");
                    }
                }
            }

            public double Max_
            {
                get { return max_; }
                set
                {
                    if (max_ != value)
                    {
                        max_ = value;
                        RaisePropertyChanged("Max_");
                    }
                }
            }

            public double Min_
            {
                get { return min_; }
                set
                {
                    if (min_ != value)
                    {
                        min_ = value;
                        RaisePropertyChanged("Min_");
                    }
                }
            }

            /// <summary>
            /// Only changes to Value_ trigger a recompute; notifications about any other property
            /// of the quote are ignored.
            /// </summary>
            public void LastPrice__PropertyChanged(object sender, PropertyChangedEventArgs e)
            {
                if (e.PropertyName == "Value_")
                    calc();
            }

            /// <summary>
            /// Only prices above zero take part, so exchanges whose quote has not received a value
            /// yet do not pull the minimum down to zero. Example: prices 100, 0, 110 and 105 give
            /// max 110, min 100, AbsSpread_ 10 and PerSpread_ 10 / 110 ≈ 0.0909.
            /// </summary>
            private void calc()
            {
                // DefaultIfEmpty yields a single 0 when no price is positive, so Max and Min do
                // not throw on an empty sequence; max and min are then both 0.
                double max = LastPrices_.Where(v => v.Value_ > 0).Select(v => v.Value_).DefaultIfEmpty().Max();
                double min = LastPrices_.Where(v => v.Value_ > 0).Select(v => v.Value_).DefaultIfEmpty().Min();
                AbsSpread_.Value_ = max - min;
                // PerSpread_ is a fraction of the highest price, not a percentage. With only one
                // positive price it is 0 / price = 0, and with none it is 0 / 0, which gives NaN
                // in double arithmetic.
                PerSpread_.Value_ = (AbsSpread_.Value_ / max);
                // Max_ and Min_ are set after the spreads, so listeners to Max_ and Min_ already
                // see the new spread values.
                Max_ = max;
                Min_ = min;
            }
        }
    }
}
