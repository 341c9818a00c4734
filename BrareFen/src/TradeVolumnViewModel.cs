/*
 * Builds a table of per-coin trade volume across eleven exchanges, priced in the KRW base
 * currency. For each defined coin code, a TradeVolumnData row collects every exchange's default
 * trade amount quote and subscribes to its changes. Whenever any of those quotes changes value,
 * the row recomputes the total, maximum and minimum over the positive quotes. It writes the total
 * into a quote shared through the data feeding manager. regist_feeding separately asks each
 * exchange's price view model to start feeding, and view() builds the grid view bound to this
 * model.
 */
using System.Windows.Controls;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Newtonsoft.Json.Linq;
using System.ComponentModel;

namespace BrareFen
{
    public class TradeVolumnViewModel : IView
    {
        public static readonly int ExchangesNum_ = 5;

        /// <summary>
        /// One grid row: a coin symbol, the per-exchange volume quotes in DailyVolumns_, and the
        /// aggregates computed from them. Each setter raises PropertyChanged only when the value
        /// actually differs, so bound views refresh only on real changes.
        /// </summary>
        public class TradeVolumnData : INotifyPropertyChanged
        {
            public TradeVolumnData(string coin_symbol, Currency base_currency)
            {
                // Assigned to the field directly, since nothing can be subscribed yet. It must be
                // set before set_quotes, which builds its key from Symbol_.
                symbol_ = coin_symbol;

                // Starts empty; the owning view model then appends one quote per exchange.
                DailyVolumns_ = new List<Quote>();
                set_quotes(base_currency);
            }

            public void set_basecurrency(Currency base_currency)
            {
                
            }

            void set_quotes(Currency base_currency)
            {
                // The total is looked up in the data feeding manager by a key built from the
                // symbol, the TotalVolumn field and the currency type. Any other code reading that
                // key therefore sees the same quote that calc updates.
                TotalVolumn_ = MainViewModel.DataFeedingManager_.GetSimpleQuote(QuoteKey.TradeVolumn.GetKey(Symbol_, QuoteKey.TradeVolumn.Field.TotalVolumn, base_currency.Type_), base_currency);
            }

            #region INotifyPropertyChanged 멤버

            public event PropertyChangedEventHandler PropertyChanged;

            protected void RaisePropertyChanged(string propertyName)
            {
                PropertyChangedEventHandler handler = this.PropertyChanged;

                if (handler != null)
                {
                    handler(this, new PropertyChangedEventArgs(propertyName));
                }
            }
            #endregion

            public string Symbol_
            {
                set
                {
                    if (symbol_ != value)
                    {
                        symbol_ = value;
                        this.RaisePropertyChanged("Symbol_");
                    }
                }
                get
                {
                    return symbol_;
                }
            }

            /// <summary>
            /// The list is compared by reference, so adding items to the existing list raises no
            /// notification; only assigning a different list does.
            /// </summary>
            public List<Quote> DailyVolumns_
            {
                set
                {
                    if (dailyVolumns_ != value)
                    {
                        dailyVolumns_ = value;
                        this.RaisePropertyChanged("DailyVolumns_");
                    }
                }
                get
                {
                    return dailyVolumns_;
                }
            }
            public SimpleQuote TotalVolumn_
            {
                set
                {
                    if (totalVolumn_ != value)
                    {
                        totalVolumn_ = value;
                        this.RaisePropertyChanged("TotalVolumn_");
                    }
                }
                get
                {
                    return totalVolumn_;
                }
            }

            /// <summary>
            /// Largest positive exchange value from the last calc, or 0 when none is positive.
            /// </summary>
            public double Max_
            {
                set
                {
                    if (max_ != value)
                    {
                        max_ = value;
                        this.RaisePropertyChanged("Max_");
                    }
                }
                get
                {
                    return max_;
                }
            }

            /// <summary>
            /// Smallest positive exchange value, so exchanges reporting zero do not pull it down; 0
            /// when none is positive.
            /// </summary>
            public double Min_
            {
                set
                {
                    if (min_ != value)
                    {
                        min_ = value;
                        this.RaisePropertyChanged("Min_");
                    }
                }
                get
                {
                    return min_;
                }
            }

            /// <summary>
            /// Subscribed to every exchange quote of this row. Only changes to Value_ trigger a
            /// recalculation, and each one recomputes over all quotes rather than adjusting by the
            /// difference.
            /// </summary>
            public void LastPrice__PropertyChanged(object sender, PropertyChangedEventArgs e)
            {
                if(e.PropertyName == "Value_")
                {
                    calc();
                }
            }

            void calc()
            {
                // Only positive values count, so an exchange reporting zero does not drag the
                // minimum to zero. DefaultIfEmpty makes all three results 0 when no quote is
                // positive, where Max and Min would otherwise throw on an empty sequence.
                double max_totalVolumn = DailyVolumns_.Where(v => v.Value_ > 0).Select(v => v.Value_).DefaultIfEmpty().Max();
                double min_totalVolumn = DailyVolumns_.Where(v => v.Value_ > 0).Select(v => v.Value_).DefaultIfEmpty().Min();
                // Example: values 0, 120 and 30 give a max of 120, a min of 30 and a total of 150.
                double totalVolumn = DailyVolumns_.Where(v => v.Value_ > 0).Select(v => v.Value_).DefaultIfEmpty().Sum();

                // Sets Value_ on the shared quote instead of replacing TotalVolumn_, so every
                // holder of that quote sees the new total.
                TotalVolumn_.Value_ = totalVolumn;
                Max_ = max_totalVolumn;
                Min_ = min_totalVolumn;
            }

            string symbol_;
            List<Quote> dailyVolumns_;
            SimpleQuote totalVolumn_;
            double max_;
            double min_;
        }

        public TradeVolumnViewModel()
        {
            DataList_ = new ObservableCollection<TradeVolumnData>();

            // A HashSet stores a code added twice (EOS, ICX) only once, because Add ignores an
            // existing entry; each coin therefore gets one row.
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

            // Must be set before set_quotes, which passes it to every row and to every exchange
            // lookup. The indexer throws if the currency dictionary has no "KRW" entry.
            BaseCurrency_ = MainViewModel.CurrencyManager_.CurrencyDic_["KRW"];
            
            set_quotes();
        }

        public Currency BaseCurrency_ { get; set; }
        public ObservableCollection<TradeVolumnData> DataList_ { get; set; }
        public HashSet<string> DefinedCoinCodes_ { get; set; }

 
        /// <summary>
        /// For each coin code, creates a row and appends one quote per exchange in a fixed order:
        /// bithumb, upbit, kobit, coinone, binance, bitfinex, bitflyer, bittrex, cexio, huobi,
        /// coinex. Each exchange is read from CryptoExchanges_ by key, and the indexer throws if a
        /// key is absent. A row is added to DataList_ only after all its quotes are attached.
        /// DataList_ is never cleared here, so a second call appends a second set of rows.
        /// </summary>
        public void set_quotes()
        {
            foreach(string coinCode in DefinedCoinCodes_)
            {
                TradeVolumnData inputData = new TradeVolumnData(coinCode, BaseCurrency_);

                Bithumb bithumb_Price = MainViewModel.DataFeedingManager_.CryptoExchanges_["bithumb"] as Bithumb;
                Quote defaultTradeAmount = bithumb_Price.GetDefaultTradeAmountQuote(coinCode, BaseCurrency_);
                // Wiring the row's handler before storing the quote means any later change to this
                // exchange's value recalculates the row's aggregates. The same pattern repeats for
                // each exchange below.
                defaultTradeAmount.PropertyChanged += inputData.LastPrice__PropertyChanged;
                inputData.DailyVolumns_.Add(defaultTradeAmount);

                Upbit upbit_Price = MainViewModel.DataFeedingManager_.CryptoExchanges_["upbit"] as Upbit;
                Quote defaultTradeAmount_ = upbit_Price.GetDefaultTradeAmountQuote(coinCode, BaseCurrency_);
                defaultTradeAmount_.PropertyChanged += inputData.LastPrice__PropertyChanged;
                inputData.DailyVolumns_.Add(defaultTradeAmount_);

                Kobit kobit_Price = MainViewModel.DataFeedingManager_.CryptoExchanges_["kobit"] as Kobit;
                Quote defaultTradeAmount__ = kobit_Price.GetDefaultTradeAmountQuote(coinCode, BaseCurrency_);
                defaultTradeAmount__.PropertyChanged += inputData.LastPrice__PropertyChanged;
                inputData.DailyVolumns_.Add(defaultTradeAmount__);

                Coinone coinone_Price = MainViewModel.DataFeedingManager_.CryptoExchanges_["coinone"] as Coinone;
                Quote defaultTradeAmount___ = coinone_Price.GetDefaultTradeAmountQuote(coinCode, BaseCurrency_);
                defaultTradeAmount___.PropertyChanged += inputData.LastPrice__PropertyChanged;
                inputData.DailyVolumns_.Add(defaultTradeAmount___);

                Binance binance_Price = MainViewModel.DataFeedingManager_.CryptoExchanges_["binance"] as Binance;
                Quote defaultTradeAmount____ = binance_Price.GetDefaultTradeAmountQuote(coinCode, BaseCurrency_);
                defaultTradeAmount____.PropertyChanged += inputData.LastPrice__PropertyChanged;
                inputData.DailyVolumns_.Add(defaultTradeAmount____);

                Bitfinex bitfinex_Price = MainViewModel.DataFeedingManager_.CryptoExchanges_["bitfinex"] as Bitfinex;
                Quote defaultTradeAmount_____ = bitfinex_Price.GetDefaultTradeAmountQuote(coinCode, BaseCurrency_);
                defaultTradeAmount_____.PropertyChanged += inputData.LastPrice__PropertyChanged;
                inputData.DailyVolumns_.Add(defaultTradeAmount_____);

                Bitflyer bitflyer_Price = MainViewModel.DataFeedingManager_.CryptoExchanges_["bitflyer"] as Bitflyer;
                Quote defaultTradeAmount______ = bitflyer_Price.GetDefaultTradeAmountQuote(coinCode, BaseCurrency_);
                defaultTradeAmount______.PropertyChanged += inputData.LastPrice__PropertyChanged;
                inputData.DailyVolumns_.Add(defaultTradeAmount______);

                Bittrex bittrex_Price = MainViewModel.DataFeedingManager_.CryptoExchanges_["bittrex"] as Bittrex;
                Quote defaultTradeAmount_______ = bittrex_Price.GetDefaultTradeAmountQuote(coinCode, BaseCurrency_);
                defaultTradeAmount_______.PropertyChanged += inputData.LastPrice__PropertyChanged;
                inputData.DailyVolumns_.Add(defaultTradeAmount_______);

                CEXIO cexio_Price = MainViewModel.DataFeedingManager_.CryptoExchanges_["cexio"] as CEXIO;
                Quote defaultTradeAmount________ = cexio_Price.GetDefaultTradeAmountQuote(coinCode, BaseCurrency_);
                defaultTradeAmount________.PropertyChanged += inputData.LastPrice__PropertyChanged;
                inputData.DailyVolumns_.Add(defaultTradeAmount________);

                Huobi huobi_Price = MainViewModel.DataFeedingManager_.CryptoExchanges_["huobi"] as Huobi;
                Quote defaultTradeAmount_________ = huobi_Price.GetDefaultTradeAmountQuote(coinCode, BaseCurrency_);
                defaultTradeAmount_________.PropertyChanged += inputData.LastPrice__PropertyChanged;
                inputData.DailyVolumns_.Add(defaultTradeAmount_________);

                CoinEx coinex_Price = MainViewModel.DataFeedingManager_.CryptoExchanges_["coinex"] as CoinEx;
                Quote defaultTradeAmount__________ = coinex_Price.GetDefaultTradeAmountQuote(coinCode, BaseCurrency_);
                defaultTradeAmount__________.PropertyChanged += inputData.LastPrice__PropertyChanged;
                inputData.DailyVolumns_.Add(defaultTradeAmount__________);


                // Adding to the observable collection notifies bound grids that a new row exists.
                DataList_.Add(inputData);
            }     
        }

        #region IView 멤버

        /// <summary>
        /// Each call builds a new view and hands it this model.
        /// </summary>
        public Control view()
        {
            TradeVolumnView view = new TradeVolumnView();
            view.setViewModel(this);
            return view;
        }

        #endregion

        /// <summary>
        /// Looks up each exchange's price view model by its display name and calls its
        /// regist_feeding with that model's own price object. All eleven names must already be
        /// registered in ViewModelManager_, since a missing name makes the indexer throw. The calls
        /// run in the same exchange order that set_quotes uses.
        /// </summary>
        public void regist_feeding()
        {
            BithumbPriceViewModel bithumb_viewModel = MainViewModel.ViewModelManager_.ViewModels_["Bithumb Price"] as BithumbPriceViewModel;
            bithumb_viewModel.regist_feeding(bithumb_viewModel.BithumbPrice_);

            UpbitPriceViewModel upbit_viewModel = MainViewModel.ViewModelManager_.ViewModels_["Upbit Price"] as UpbitPriceViewModel;
            upbit_viewModel.regist_feeding(upbit_viewModel.UpbitPrice_);

            KobitPriceViewModel kobit_viewModel = MainViewModel.ViewModelManager_.ViewModels_["Kobit Price"] as KobitPriceViewModel;
            kobit_viewModel.regist_feeding(kobit_viewModel.KobitPrice_);

            CoinonePriceViewModel coinone_viewModel = MainViewModel.ViewModelManager_.ViewModels_["Coinone Price"] as CoinonePriceViewModel;
            coinone_viewModel.regist_feeding(coinone_viewModel.CoinonePrice_);

            BinancePriceViewModel binance_viewModel = MainViewModel.ViewModelManager_.ViewModels_["Binance Price"] as BinancePriceViewModel;
            binance_viewModel.regist_feeding(binance_viewModel.BinancePrice_);

            BitfinexPriceViewModel bitfinex_viewModel = MainViewModel.ViewModelManager_.ViewModels_["Bitfinex Price"] as BitfinexPriceViewModel;
            bitfinex_viewModel.regist_feeding(bitfinex_viewModel.BitfinexPrice_);

            BitflyerPriceViewModel bitflyer_viewModel = MainViewModel.ViewModelManager_.ViewModels_["Bitflyer Price"] as BitflyerPriceViewModel;
            bitflyer_viewModel.regist_feeding(bitflyer_viewModel.BitflyerPrice_);

            BittrexPriceViewModel bittrex_viewModel = MainViewModel.ViewModelManager_.ViewModels_["Bittrex Price"] as BittrexPriceViewModel;
            bittrex_viewModel.regist_feeding(bittrex_viewModel.BittrexPrice_);

            CEXIOPriceViewModel cexio_viewModel = MainViewModel.ViewModelManager_.ViewModels_["CEXIO Price"] as CEXIOPriceViewModel;
            cexio_viewModel.regist_feeding(cexio_viewModel.CEXIOPrice_);

            HuobiPriceViewModel huobi_viewModel = MainViewModel.ViewModelManager_.ViewModels_["Huobi Price"] as HuobiPriceViewModel;
            huobi_viewModel.regist_feeding(huobi_viewModel.HuobiPrice_);

            CoinExPriceViewModel coinex_viewModel = MainViewModel.ViewModelManager_.ViewModels_["CoinEx Price"] as CoinExPriceViewModel;
            coinex_viewModel.regist_feeding(coinex_viewModel.CoinExPrice_);
        }

    }
}
