/*
 * Acts as the main window's view model. The constructor first initializes the shared static
 * managers for settings, data feeding, currency, wallets, logs and view models, then builds one
 * command object per menu entry, each holding a view model made either by GetViewModel or
 * directly. Each command is exposed twice: as a typed property whose name ends in an underscore,
 * and as a lazily created RelayCommand that forwards Execute and CanExecute to that property,
 * which is the ICommand form a view binds to. GetViewModel maps a header string to a view model;
 * it handles wallet and coin info headers itself and passes every other header to
 * ViewModelFactory. The managers and the three dispatcher timers are static, so every instance
 * shares them, and the settings manager is initialized before the constructor reads its dictionary
 * for the setting popups.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Docking;
using Telerik.Windows.Controls.GridView;

namespace BrareFen
{
    /// <summary>
    /// Command properties belong to each instance, while the managers, timers, settings information
    /// and the GetViewModel and initialize methods are static and can be used without an instance.
    /// </summary>
    public class MainViewModel
    {
        // 생성
        public MainViewModel()
        {
            // Settings are initialized first, ahead of the constructor's later reads of
            // SettingManager_.SettingVMDic_ for the exchange setting popups.
            SettingManager_.initialize();
            // 데이터 시스템 객체 생성
            DataFeedingManager_.initialize();
            CurrencyManager_.initialize();
            // The wallet manager is initialized before any view model is requested; GetViewModel's
            // wallet branches read WalletManager_.CryptoWalletDic_ by the keys "BTC" and "ETH".
            WalletManager_.initialize();
            LogViewModel_.initialize();

            // 뷰 모델 매니저 객체 생성
            ViewModelManager_.initialize();

            // inner
            IndexHistoryCommand_ = new CopyTypePaneCommand(this, new IndexHistoryDataViewModel(), "Index History");
            // Gets its own new IndexHistoryDataViewModel, so the index and curve history commands
            // never share one view model object; the title string passed last is what tells them
            // apart.
            CurveHistoryCommand_ = new CopyTypePaneCommand(this, new IndexHistoryDataViewModel(), "Curve History");

            // Unlike most pane commands here, this one receives a TableViewModel built directly
            // with its title instead of one looked up through GetViewModel.
            CryptoPriceCommand_ = new SingleWindowTypePaneCommand(this, new TableViewModel("Crypto Price"));
            // GetViewModel runs once per command, here at construction, so each
            // SingleWindowTypePaneCommand keeps the single view model instance made for it here.
            // Opening the pane again does not call GetViewModel again from this class.
            FxRateCommand_ = new SingleWindowTypePaneCommand(this, GetViewModel("FxRate"));

            // wallet
            CoinMasterCommand_ = new SingleWindowMultipleTypePaneCommand(this);

            // The coin info and private wallet commands are given only this main view model and no
            // view model of their own; the parameter forwarded by their RelayCommand wrappers is
            // their only other input.
            PrivateWalletCommand_ = new SingleWindowMultipleTypePaneCommand(this);
            
            ExchangeSpreadCommand_ = new SingleWindowTypePaneCommand(this, GetViewModel("Exchanges Spread"));
            TradeVolumnCommand_ = new SingleWindowTypePaneCommand(this, GetViewModel("Trade Volumn"));

            ExchangeBithumbPriceCommand_ = new SingleWindowTypePaneCommand(this, GetViewModel("Bithumb Price"));
            ExchangeBithumbBalanceCommand_ = new SingleWindowTypePaneCommand(this, GetViewModel("Bithumb Balance"));
            // The popup casts the settings object stored under this exchange's setting key.
            // Nothing here catches a failed lookup or an InvalidCastException from a stored object
            // of another type, so either error propagates out of the constructor and no main view
            // model is created.
            ExchangeBithumbSettingPopupCommand_ = new SinglePopupWindowTypePaneCommand(new BithumbSettingViewModel((BithumbSetting)SettingManager_.SettingVMDic_[BithumbSetting.key]));

            ExchangeUpbitPriceCommand_ = new SingleWindowTypePaneCommand(this, GetViewModel("Upbit Price"));

            ExchangeKobitPriceCommand_ = new SingleWindowTypePaneCommand(this, GetViewModel("Kobit Price"));
            ExchangeKobitBalanceCommand_ = new SingleWindowTypePaneCommand(this, GetViewModel("Kobit Balance"));
            // Same lookup-and-cast pattern as the other setting popups, using this exchange's own
            // setting key and view model type.
            ExchangeKobitSettingPopupCommand_ = new SinglePopupWindowTypePaneCommand(new KobitSettingViewModel((KobitSetting)SettingManager_.SettingVMDic_[KobitSetting.key]));

            ExchangeCoinonePriceCommand_ = new SingleWindowTypePaneCommand(this, GetViewModel("Coinone Price"));
            ExchangeCoinoneBalanceCommand_ = new SingleWindowTypePaneCommand(this, GetViewModel("Coinone Balance"));
            // Same lookup-and-cast pattern; a failure here also propagates out of the constructor.
            ExchangeCoinoneSettingPopupCommand_ = new SinglePopupWindowTypePaneCommand(new CoinoneSettingViewModel((CoinoneSetting)SettingManager_.SettingVMDic_[CoinoneSetting.key]));

            // global
            ExchangeBinancePriceCommand_ = new SingleWindowTypePaneCommand(this, GetViewModel("Binance Price"));
            // None of these price headers match a branch inside GetViewModel, so each of them is
            // resolved by ViewModelFactory from the exact header text. A mistyped header therefore
            // reaches the factory unchanged.
            ExchangeBitfinexPriceCommand_ = new SingleWindowTypePaneCommand(this, GetViewModel("Bitfinex Price"));
            ExchangeBitflyerPriceCommand_ = new SingleWindowTypePaneCommand(this, GetViewModel("Bitflyer Price"));
            ExchangeBittrexPriceCommand_ = new SingleWindowTypePaneCommand(this, GetViewModel("Bittrex Price"));
            ExchangeCEXIOPriceCommand_ = new SingleWindowTypePaneCommand(this, GetViewModel("CEXIO Price"));
            ExchangePoloniexPriceCommand_ = new SingleWindowTypePaneCommand(this, GetViewModel("Poloniex Price"));
            ExchangeOKEXPriceCommand_ = new SingleWindowTypePaneCommand(this, GetViewModel("OKEX Price"));
            ExchangeHuobiPriceCommand_ = new SingleWindowTypePaneCommand(this, GetViewModel("Huobi Price"));
            ExchangeCoinExPriceCommand_ = new SingleWindowTypePaneCommand(this, GetViewModel("CoinEx Price"));
            ExchangeCoinBenePriceCommand_ = new SingleWindowTypePaneCommand(this, GetViewModel("CoinBene Price"));
            ExchangeHitBTCPriceCommand_ = new SingleWindowTypePaneCommand(this, GetViewModel("HitBTC Price"));
            ExchangeLBankPriceCommand_ = new SingleWindowTypePaneCommand(this, GetViewModel("LBank Price"));
            ExchangeBitforexPriceCommand_ = new SingleWindowTypePaneCommand(this, GetViewModel("Bitforex Price"));
            ExchangeKrakenPriceCommand_ = new SingleWindowTypePaneCommand(this, GetViewModel("Kraken Price"));

            //mining
            DashboardWhatToMineCommand_ = new SingleWindowTypePaneCommand(this, GetViewModel("WhatToMine Dashboard"));
            // The mining dashboard headers likewise pass through GetViewModel to ViewModelFactory.
            DashboardMiningPoolHubCommand_ = new SingleWindowTypePaneCommand(this, GetViewModel("MiningPoolHub Dashboard"));
            DashboardEthermineCommand_ = new SingleWindowTypePaneCommand(this, GetViewModel("Ethermine Dashboard"));

            // log
            LogsCommand_ = new SingleWindowTypePaneCommand(this, GetViewModel("Logs"));

            // All Quotes
            AllQuotesCommand_ = new SingleWindowTypePaneCommand(this, GetViewModel("All Quotes"));

            //Quote Tracker
            QuoteTrackerCommand_ = new SingleWindowTypePaneCommand(this, new CustomGraphViewModel());

            // The import and export commands are built without the main view model or any view
            // model, unlike the pane commands.
            ImportDataCommand_ = new ImportDataCommand();
            ExportDataCommand_ = new ExportDataCommand();

            // Popup commands for donation and app info take a view model from GetViewModel but,
            // unlike the pane commands, are not given this main view model.
            DonationPopupCommand_ = new SinglePopupWindowTypePaneCommand(GetViewModel("Donation"));
            AppInfoPopupCommand_ = new SinglePopupWindowTypePaneCommand(GetViewModel("App Info"));
        }

        /// <summary>
        /// 뷰 모델을 리턴하는 메서드
        /// </summary>
        /// <param name="header"></param>
        /// <returns></returns>
        public static IView GetViewModel(string header)
        {
            IView viewModel = new ErrorViewModel(); // default return
            // Headers are compared with ==, which is an exact, case-sensitive ordinal match, so
            // "btc wallet" or "BTC Wallet " with a trailing space falls through to
            // ViewModelFactory. Only the first matching branch runs.
            if (header == "BTC Wallet")
            {
                // Looks up the wallet by coin code and casts it to BTCWallet; each call wraps the
                // same wallet object held by the manager in a new view model. If the lookup or the
                // cast fails, the exception leaves GetViewModel uncaught.
                viewModel = new BTCWalletViewModel((BTCWallet)WalletManager_.CryptoWalletDic_["BTC"]);
            }
            else if (header == "ETH Wallet")
            {
                // Same pattern as the BTC branch, with the "ETH" key and ETHWallet cast.
                viewModel = new ETHWalletViewModel((ETHWallet)WalletManager_.CryptoWalletDic_["ETH"]);
            }            
            else if (header == "BTC Info")
            {
                // Each of the eleven info branches builds a new CoinMasterViewModel from the coin
                // code that comes before " Info" in its header; for example, "LTC Info" yields new
                // CoinMasterViewModel("LTC").
                viewModel = new CoinMasterViewModel("BTC");
            }
            else if (header == "ETH Info")
            {
                viewModel = new CoinMasterViewModel("ETH");
            }
            else if (header == "LTC Info")
            {
                viewModel = new CoinMasterViewModel("LTC");
            }
            else if (header == "ADA Info")
            {
                viewModel = new CoinMasterViewModel("ADA");
            }
            else if (header == "EOS Info")
            {
                viewModel = new CoinMasterViewModel("EOS");
            }
            else if (header == "TRX Info")
            {
                viewModel = new CoinMasterViewModel("TRX");
            }
            else if (header == "ETC Info")
            {
                viewModel = new CoinMasterViewModel("ETC");
            }
            else if (header == "BCC Info")
            {
                viewModel = new CoinMasterViewModel("BCC");
            }
            else if (header == "XRP Info")
            {
                viewModel = new CoinMasterViewModel("XRP");
            }
            else if (header == "NEO Info")
            {
                viewModel = new CoinMasterViewModel("NEO");
            }
            else if (header == "QTUM Info")
            {
                viewModel = new CoinMasterViewModel("QTUM");
            }
            else
            {
                // Any header not matched above, including the exchange price, dashboard, log,
                // FxRate, donation and app info headers used by the constructor, is resolved by
                // ViewModelFactory.GetViewModel, and whatever it returns becomes the result.
                viewModel = ViewModelFactory.GetViewModel(header);
            }
            // The branches above create a new object on every call, so two calls with the same
            // wallet or info header return two separate view models.
            return viewModel;
        }

        

        #region 프로퍼티
        /// <summary>
        /// There are three shared timers, one per refresh cadence. Being static, they are the same
        /// objects for every instance and for any code that subscribes to their Tick events. They
        /// exist from class load but tick only after initialize sets their intervals and starts
        /// them.
        /// </summary>
        public static DispatcherTimer HighFrequencyMainDispatcherTimer_ = new DispatcherTimer();
        public static DispatcherTimer MediumFrequencyMainDispatcherTimer_ = new DispatcherTimer();
        public static DispatcherTimer LowFrequencyMainDispatcherTimer_ = new DispatcherTimer();
        /// <summary>
        /// Sets the timers to 5, 10 and 30 seconds and starts each one. The constructor does not
        /// call this method, so nothing subscribed to these timers receives ticks until it has been
        /// called.
        /// </summary>
        public static void initialize()
        {

            // The TimeSpan arguments are days, hours, minutes and seconds, so this is 0 days, 0
            // hours, 0 minutes and 5 seconds.
            HighFrequencyMainDispatcherTimer_.Interval = new TimeSpan(0, 0, 0, 5);
            HighFrequencyMainDispatcherTimer_.Start();

            // The medium timer is 10 seconds, twice the high-frequency interval.
            MediumFrequencyMainDispatcherTimer_.Interval = new TimeSpan(0, 0, 0, 10);
            MediumFrequencyMainDispatcherTimer_.Start();

            // The low timer is 30 seconds, six ticks of the high-frequency timer.
            LowFrequencyMainDispatcherTimer_.Interval = new TimeSpan(0, 0, 0, 30);
            LowFrequencyMainDispatcherTimer_.Start();
        }

        /// <summary>
        /// 실시간 데이터를 생산하는, 데이터 피딩 매니져.
        /// </summary>
        public static DataFeedingManager DataFeedingManager_ = new DataFeedingManager();
        
        /// <summary>
        /// 등록된 사용자 정보 = key file
        /// </summary>
        public static SettingInformation SettingInformation_ { get; set; }

        /// <summary>
        /// These shared manager instances are created when the class is first used. The constructor
        /// calls initialize on the existing objects rather than replacing them, so all
        /// MainViewModel instances work against one set of managers.
        /// </summary>
        public static CurrencyManager CurrencyManager_ = new CurrencyManager();

        public static WalletManager WalletManager_ = new WalletManager();
        public static LogViewModel LogViewModel_ = new LogViewModel();



        public static KeyManager KeyManager_ = new KeyManager();

        /// <summary>
        /// The constructor reads SettingVMDic_ on this manager by setting key to build the three
        /// exchange setting popups.
        /// </summary>
        public static SettingManager SettingManager_ = new SettingManager();

        public static ViewModelManager ViewModelManager_ = new ViewModelManager();

        /// <summary>
        /// 등록된 Index History들 미러
        /// </summary>
        public CopyTypePaneCommand IndexHistoryCommand_ { get; set; }
        /// <summary>
        /// IndexHistoryCommand_ 의 ICommand Wrapper
        /// </summary>
        public ICommand IndexHistoryCommand { get { return _indexHistoryCommand ?? (_indexHistoryCommand = new RelayCommand(param => IndexHistoryCommand_.Execute(param), param => IndexHistoryCommand_.CanExecute(param))); } }
        /// <summary>
        /// Backing field for the lazy wrapper above. It is created on the first read of
        /// IndexHistoryCommand and reused after that. Because the lambdas read IndexHistoryCommand_
        /// each time they run, replacing that property later redirects the existing wrapper without
        /// rebuilding it.
        /// </summary>
        public RelayCommand _indexHistoryCommand;
        /// <summary>
        /// 등록된 Curve History들 미러
        /// </summary>
        public CopyTypePaneCommand CurveHistoryCommand_ { get; set; }
        /// <summary>
        /// CurveHistoryCommand_ 의 ICommand Wrapper
        /// </summary>
        public ICommand CurveHistoryCommand { get { return _curveHistoryCommand ?? (_curveHistoryCommand = new RelayCommand(param => CurveHistoryCommand_.Execute(param), param => CurveHistoryCommand_.CanExecute(param))); } }
        /// <summary>
        /// Same lazy-wrapper pattern as the index history command; the wrapper is built on first
        /// read and then cached here.
        /// </summary>
        public RelayCommand _curveHistoryCommand;
        /// <summary>
        /// Database에 저장된 crypto price 가격들을 볼 수 있게 열어주는 메서드
        /// </summary>
        public SingleWindowTypePaneCommand CryptoPriceCommand_ { get; set; }
        /// <summary>
        /// CryptoPriceCommand_ ICommand 래퍼
        /// </summary>
        public ICommand CryptoPriceCommand { get { return _cryptoPriceCommand ?? (_cryptoPriceCommand = new RelayCommand(param => CryptoPriceCommand_.Execute(param), param => CryptoPriceCommand_.CanExecute(param))); } }
        /// <summary>
        /// Holds the cached wrapper for the crypto price pane, which forwards to the TableViewModel
        /// command built in the constructor.
        /// </summary>
        public RelayCommand _cryptoPriceCommand;

        public SingleWindowMultipleTypePaneCommand CoinMasterCommand_ { get; set; }
        /// <summary>
        /// The view's command parameter is passed unchanged to the multiple-pane command; besides
        /// this main view model, that parameter is the only input the command receives.
        /// </summary>
        public ICommand CoinMasterCommand { get { return _coinMasterCommand ?? (_coinMasterCommand = new RelayCommand(param => CoinMasterCommand_.Execute(param), param => CoinMasterCommand_.CanExecute(param))); } }
        public RelayCommand _coinMasterCommand;

        /// <summary>
        /// Private wallet Command 객체
        /// </summary>
        public SingleWindowMultipleTypePaneCommand PrivateWalletCommand_ { get; set; }
        /// <summary>
        /// PrivateWalletCommand_ ICommand 래퍼
        /// </summary>
        public ICommand PrivateWalletCommand { get { return _privateWalletCommand ?? (_privateWalletCommand = new RelayCommand(param => PrivateWalletCommand_.Execute(param), param => PrivateWalletCommand_.CanExecute(param))); } }
        /// <summary>
        /// Cached wrapper for the private wallet command, built the same way as the coin info
        /// wrapper.
        /// </summary>
        public RelayCommand _privateWalletCommand;

        /// <summary>
        /// Fx Rate를 볼 수 있게 열어주는 메서드
        /// </summary>
        public SingleWindowTypePaneCommand FxRateCommand_ { get; set; }
        /// <summary>
        /// FxRateCommand_ ICommand 래퍼
        /// </summary>
        public ICommand FxRateCommand { get { return _fxRateCommand ?? (_fxRateCommand = new RelayCommand(param => FxRateCommand_.Execute(param), param => FxRateCommand_.CanExecute(param))); } }
        /// <summary>
        /// Cached wrapper for the FxRate pane, whose view model comes from ViewModelFactory through
        /// GetViewModel.
        /// </summary>
        public RelayCommand _fxRateCommand;

        /// <summary>
        /// 거래소별 스프레드 chart
        /// </summary>
        public SingleWindowTypePaneCommand ExchangeSpreadCommand_ { get; set; }
        /// <summary>
        /// ExchangeSpreadCommand_ ICommand 래퍼
        /// </summary>
        public ICommand ExchangeSpreadCommand { get { return _exchangeSpreadCommand ?? (_exchangeSpreadCommand = new RelayCommand(param => ExchangeSpreadCommand_.Execute(param), param => ExchangeSpreadCommand_.CanExecute(param))); } }
        public RelayCommand _exchangeSpreadCommand;

        /// <summary>
        /// 거래소별 Volumn chart
        /// </summary>
        public SingleWindowTypePaneCommand TradeVolumnCommand_ { get; set; }
        /// <summary>
        /// TradeVolumnCommand_ ICommand 래퍼
        /// </summary>
        public ICommand TradeVolumnCommand { get { return _tradeVolumnCommand ?? (_tradeVolumnCommand = new RelayCommand(param => TradeVolumnCommand_.Execute(param), param => TradeVolumnCommand_.CanExecute(param))); } }
        public RelayCommand _tradeVolumnCommand;

        /// <summary>
        /// 거래소 가격 정보를 볼 수 있게 열어주는 메서드
        /// </summary>
        public SingleWindowTypePaneCommand ExchangeBithumbPriceCommand_ { get; set; }
        /// <summary>
        /// ExchangeBithumbPriceCommand_ ICommand 래퍼
        /// </summary>
        public ICommand ExchangeBithumbPriceCommand { get { return _exchangeBithumbPriceCommand ?? (_exchangeBithumbPriceCommand = new RelayCommand(param => ExchangeBithumbPriceCommand_.Execute(param), param => ExchangeBithumbPriceCommand_.CanExecute(param))); } }
        public RelayCommand _exchangeBithumbPriceCommand;

        public SingleWindowTypePaneCommand ExchangeBithumbBalanceCommand_ { get; set; }
        /// <summary>
        /// The balance wrapper forwards to the pane command built with the "Bithumb Balance"
        /// header.
        /// </summary>
        public ICommand ExchangeBithumbBalanceCommand { get { return _exchangeBithumbBalanceCommand ?? (_exchangeBithumbBalanceCommand = new RelayCommand(param => ExchangeBithumbBalanceCommand_.Execute(param), param => ExchangeBithumbBalanceCommand_.CanExecute(param))); } }
        public RelayCommand _exchangeBithumbBalanceCommand;

        public SinglePopupWindowTypePaneCommand ExchangeBithumbSettingPopupCommand_ { get; set; }
        /// <summary>
        /// Popup wrappers use the same forwarding pattern. CanExecute is delegated too, so any
        /// enabled state the bound control shows comes from the popup command.
        /// </summary>
        public ICommand ExchangeBithumbSettingPopupCommand { get { return _exchangeBithumbSettingPopupCommand ?? (_exchangeBithumbSettingPopupCommand = new RelayCommand(param => ExchangeBithumbSettingPopupCommand_.Execute(param), param => ExchangeBithumbSettingPopupCommand_.CanExecute(param))); } }
        public RelayCommand _exchangeBithumbSettingPopupCommand;

        public SingleWindowTypePaneCommand ExchangeCoinonePriceCommand_ { get; set; }
        /// <summary>
        /// ExchangeCoinonePriceCommand_ ICommand 래퍼
        /// </summary>
        public ICommand ExchangeCoinonePriceCommand { get { return _exchangeCoinonePriceCommand ?? (_exchangeCoinonePriceCommand = new RelayCommand(param => ExchangeCoinonePriceCommand_.Execute(param), param => ExchangeCoinonePriceCommand_.CanExecute(param))); } }
        public RelayCommand _exchangeCoinonePriceCommand;

        public SingleWindowTypePaneCommand ExchangeCoinoneBalanceCommand_ { get; set; }
        /// <summary>
        /// The balance wrapper forwards to the pane command built with the "Coinone Balance"
        /// header.
        /// </summary>
        public ICommand ExchangeCoinoneBalanceCommand { get { return _exchangeCoinoneBalanceCommand ?? (_exchangeCoinoneBalanceCommand = new RelayCommand(param => ExchangeCoinoneBalanceCommand_.Execute(param), param => ExchangeCoinoneBalanceCommand_.CanExecute(param))); } }
        public RelayCommand _exchangeCoinoneBalanceCommand;

        public SinglePopupWindowTypePaneCommand ExchangeCoinoneSettingPopupCommand_ { get; set; }
        /// <summary>
        /// Forwards to the popup that was built from the settings entry under this exchange's key.
        /// </summary>
        public ICommand ExchangeCoinoneSettingPopupCommand { get { return _exchangeCoinoneSettingPopupCommand ?? (_exchangeCoinoneSettingPopupCommand = new RelayCommand(param => ExchangeCoinoneSettingPopupCommand_.Execute(param), param => ExchangeCoinoneSettingPopupCommand_.CanExecute(param))); } }
        public RelayCommand _exchangeCoinoneSettingPopupCommand;

        public SingleWindowTypePaneCommand ExchangeKobitPriceCommand_ { get; set; }
        /// <summary>
        /// ExchangeKobitPriceCommand_ ICommand 래퍼
        /// </summary>
        public ICommand ExchangeKobitPriceCommand { get { return _exchangeKobitPriceCommand ?? (_exchangeKobitPriceCommand = new RelayCommand(param => ExchangeKobitPriceCommand_.Execute(param), param => ExchangeKobitPriceCommand_.CanExecute(param))); } }
        public RelayCommand _exchangeKobitPriceCommand;

        public SingleWindowTypePaneCommand ExchangeKobitBalanceCommand_ { get; set; }
        /// <summary>
        /// The balance wrapper forwards to the pane command built with the "Kobit Balance" header.
        /// </summary>
        public ICommand ExchangeKobitBalanceCommand { get { return _exchangeKobitBalanceCommand ?? (_exchangeKobitBalanceCommand = new RelayCommand(param => ExchangeKobitBalanceCommand_.Execute(param), param => ExchangeKobitBalanceCommand_.CanExecute(param))); } }
        public RelayCommand _exchangeKobitBalanceCommand;

        public SinglePopupWindowTypePaneCommand ExchangeKobitSettingPopupCommand_ { get; set; }
        /// <summary>
        /// Forwards to the popup that was built from the settings entry under this exchange's key.
        /// </summary>
        public ICommand ExchangeKobitSettingPopupCommand { get { return _exchangeKobitSettingPopupCommand ?? (_exchangeKobitSettingPopupCommand = new RelayCommand(param => ExchangeKobitSettingPopupCommand_.Execute(param), param => ExchangeKobitSettingPopupCommand_.CanExecute(param))); } }
        public RelayCommand _exchangeKobitSettingPopupCommand;

        public SingleWindowTypePaneCommand ExchangeUpbitPriceCommand_ { get; set; }
        /// <summary>
        /// ExchangeUpbitPriceCommand_ ICommand 래퍼
        /// </summary>
        public ICommand ExchangeUpbitPriceCommand { get { return _exchangeUpbitPriceCommand_ ?? (_exchangeUpbitPriceCommand_ = new RelayCommand(param => ExchangeUpbitPriceCommand_.Execute(param), param => ExchangeUpbitPriceCommand_.CanExecute(param))); } }
        /// <summary>
        /// From here the backing fields end in an underscore, but the lazy creation and forwarding
        /// work the same way as above.
        /// </summary>
        public RelayCommand _exchangeUpbitPriceCommand_;

        public SingleWindowTypePaneCommand ExchangeBinancePriceCommand_ { get; set; }
        /// <summary>
        /// ExchangeBinancePriceCommand_ ICommand 래퍼
        /// </summary>
        public ICommand ExchangeBinancePriceCommand { get { return _exchangeBinancePriceCommand_ ?? (_exchangeBinancePriceCommand_ = new RelayCommand(param => ExchangeBinancePriceCommand_.Execute(param), param => ExchangeBinancePriceCommand_.CanExecute(param))); } }
        public RelayCommand _exchangeBinancePriceCommand_;

        public SingleWindowTypePaneCommand ExchangeBitfinexPriceCommand_ { get; set; }
        /// <summary>
        /// ExchangeBitfinexPriceCommand_ ICommand 래퍼
        /// </summary>
        public ICommand ExchangeBitfinexPriceCommand { get { return _exchangeBitfinexPriceCommand_ ?? (_exchangeBitfinexPriceCommand_ = new RelayCommand(param => ExchangeBitfinexPriceCommand_.Execute(param), param => ExchangeBitfinexPriceCommand_.CanExecute(param))); } }
        public RelayCommand _exchangeBitfinexPriceCommand_;

        public SingleWindowTypePaneCommand ExchangeBitflyerPriceCommand_ { get; set; }
        /// <summary>
        /// ExchangeBitflyerPriceCommand_ ICommand 래퍼
        /// </summary>
        public ICommand ExchangeBitflyerPriceCommand { get { return _exchangeBitflyerPriceCommand_ ?? (_exchangeBitflyerPriceCommand_ = new RelayCommand(param => ExchangeBitflyerPriceCommand_.Execute(param), param => ExchangeBitflyerPriceCommand_.CanExecute(param))); } }
        public RelayCommand _exchangeBitflyerPriceCommand_;

        public SingleWindowTypePaneCommand ExchangeBittrexPriceCommand_ { get; set; }
        /// <summary>
        /// ExchangeBittrexPriceCommand_ ICommand 래퍼
        /// </summary>
        public ICommand ExchangeBittrexPriceCommand { get { return _exchangeBittrexPriceCommand_ ?? (_exchangeBittrexPriceCommand_ = new RelayCommand(param => ExchangeBittrexPriceCommand_.Execute(param), param => ExchangeBittrexPriceCommand_.CanExecute(param))); } }
        public RelayCommand _exchangeBittrexPriceCommand_;

        public SingleWindowTypePaneCommand ExchangeCEXIOPriceCommand_ { get; set; }
        /// <summary>
        /// ExchangeCEXIOPriceCommand_ ICommand 래퍼
        /// </summary>
        public ICommand ExchangeCEXIOPriceCommand { get { return _exchangeCEXIOPriceCommand_ ?? (_exchangeCEXIOPriceCommand_ = new RelayCommand(param => ExchangeCEXIOPriceCommand_.Execute(param), param => ExchangeCEXIOPriceCommand_.CanExecute(param))); } }
        public RelayCommand _exchangeCEXIOPriceCommand_;

        public SingleWindowTypePaneCommand ExchangePoloniexPriceCommand_ { get; set; }
        /// <summary>
        /// ExchangePoloniexPriceCommand_ ICommand 래퍼
        /// </summary>
        public ICommand ExchangePoloniexPriceCommand { get { return _exchangePoloniexPriceCommand_ ?? (_exchangePoloniexPriceCommand_ = new RelayCommand(param => ExchangePoloniexPriceCommand_.Execute(param), param => ExchangePoloniexPriceCommand_.CanExecute(param))); } }
        public RelayCommand _exchangePoloniexPriceCommand_;

        public SingleWindowTypePaneCommand ExchangeOKEXPriceCommand_ { get; set; }
        /// <summary>
        /// ExchangeOKEXPriceCommand_ ICommand 래퍼
        /// </summary>
        public ICommand ExchangeOKEXPriceCommand { get { return _exchangeOKEXPriceCommand_ ?? (_exchangeOKEXPriceCommand_ = new RelayCommand(param => ExchangeOKEXPriceCommand_.Execute(param), param => ExchangeOKEXPriceCommand_.CanExecute(param))); } }
        public RelayCommand _exchangeOKEXPriceCommand_;

        public SingleWindowTypePaneCommand ExchangeHuobiPriceCommand_ { get; set; }
        /// <summary>
        /// ExchangeHuobiPriceCommand_ ICommand 래퍼
        /// </summary>
        public ICommand ExchangeHuobiPriceCommand { get { return _exchangeHuobiPriceCommand_ ?? (_exchangeHuobiPriceCommand_ = new RelayCommand(param => ExchangeHuobiPriceCommand_.Execute(param), param => ExchangeHuobiPriceCommand_.CanExecute(param))); } }
        public RelayCommand _exchangeHuobiPriceCommand_;

        public SingleWindowTypePaneCommand ExchangeCoinExPriceCommand_ { get; set; }
        /// <summary>
        /// ExchangeCoinExPriceCommand_ ICommand 래퍼
        /// </summary>
        public ICommand ExchangeCoinExPriceCommand { get { return _exchangeCoinExPriceCommand_ ?? (_exchangeCoinExPriceCommand_ = new RelayCommand(param => ExchangeCoinExPriceCommand_.Execute(param), param => ExchangeCoinExPriceCommand_.CanExecute(param))); } }
        public RelayCommand _exchangeCoinExPriceCommand_;

        public SingleWindowTypePaneCommand ExchangeCoinBenePriceCommand_ { get; set; }
        /// <summary>
        /// ExchangeCoinBenePriceCommand_ ICommand 래퍼
        /// </summary>
        public ICommand ExchangeCoinBenePriceCommand { get { return _exchangeCoinBenePriceCommand_ ?? (_exchangeCoinBenePriceCommand_ = new RelayCommand(param => ExchangeCoinBenePriceCommand_.Execute(param), param => ExchangeCoinBenePriceCommand_.CanExecute(param))); } }
        public RelayCommand _exchangeCoinBenePriceCommand_;

        public SingleWindowTypePaneCommand ExchangeHitBTCPriceCommand_ { get; set; }
        /// <summary>
        /// ExchangeHitBTCPriceCommand_ ICommand 래퍼
        /// </summary>
        public ICommand ExchangeHitBTCPriceCommand { get { return _exchangeHitBTCPriceCommand_ ?? (_exchangeHitBTCPriceCommand_ = new RelayCommand(param => ExchangeHitBTCPriceCommand_.Execute(param), param => ExchangeHitBTCPriceCommand_.CanExecute(param))); } }
        public RelayCommand _exchangeHitBTCPriceCommand_;

        public SingleWindowTypePaneCommand ExchangeLBankPriceCommand_ { get; set; }
        /// <summary>
        /// ExchangeLBankPriceCommand_ ICommand 래퍼
        /// </summary>
        public ICommand ExchangeLBankPriceCommand { get { return _exchangeLBankPriceCommand_ ?? (_exchangeLBankPriceCommand_ = new RelayCommand(param => ExchangeLBankPriceCommand_.Execute(param), param => ExchangeLBankPriceCommand_.CanExecute(param))); } }
        public RelayCommand _exchangeLBankPriceCommand_;

        public SingleWindowTypePaneCommand ExchangeBitforexPriceCommand_ { get; set; }
        /// <summary>
        /// ExchangeBitforexPriceCommand_ ICommand 래퍼
        /// </summary>
        public ICommand ExchangeBitforexPriceCommand { get { return _exchangeBitforexPriceCommand_ ?? (_exchangeBitforexPriceCommand_ = new RelayCommand(param => ExchangeBitforexPriceCommand_.Execute(param), param => ExchangeBitforexPriceCommand_.CanExecute(param))); } }
        public RelayCommand _exchangeBitforexPriceCommand_;

        public SingleWindowTypePaneCommand ExchangeKrakenPriceCommand_ { get; set; }
        /// <summary>
        /// ExchangeKrakenPriceCommand_ ICommand 래퍼
        /// </summary>
        public ICommand ExchangeKrakenPriceCommand { get { return _exchangeKrakenPriceCommand_ ?? (_exchangeKrakenPriceCommand_ = new RelayCommand(param => ExchangeKrakenPriceCommand_.Execute(param), param => ExchangeKrakenPriceCommand_.CanExecute(param))); } }
        public RelayCommand _exchangeKrakenPriceCommand_;
        
        public SinglePopupWindowTypePaneCommand DonationPopupCommand_ { get; set; }
        /// <summary>
        /// Forwards to the donation popup, whose view model was made once in the constructor.
        /// </summary>
        public ICommand DonationPopupCommand { get { return _donationPopupCommand ?? (_donationPopupCommand = new RelayCommand(param => DonationPopupCommand_.Execute(param), param => DonationPopupCommand_.CanExecute(param))); } }
        public RelayCommand _donationPopupCommand;

        public SinglePopupWindowTypePaneCommand AppInfoPopupCommand_ { get; set; }
        /// <summary>
        /// Forwards to the app info popup, whose view model was made once in the constructor.
        /// </summary>
        public ICommand AppInfoPopupCommand { get { return _appInfoPopupCommand ?? (_appInfoPopupCommand = new RelayCommand(param => AppInfoPopupCommand_.Execute(param), param => AppInfoPopupCommand_.CanExecute(param))); } }
        public RelayCommand _appInfoPopupCommand;

        public SingleWindowTypePaneCommand DashboardMiningPoolHubCommand_ { get; set; }
        /// <summary>
        /// Dashboard wrappers forward to pane commands whose view models came from ViewModelFactory
        /// through GetViewModel.
        /// </summary>
        public ICommand DashboardMiningPoolHubCommand { get { return _dashboardMiningPoolHubCommand ?? (_dashboardMiningPoolHubCommand = new RelayCommand(param => DashboardMiningPoolHubCommand_.Execute(param), param => DashboardMiningPoolHubCommand_.CanExecute(param))); } }
        public RelayCommand _dashboardMiningPoolHubCommand;

        public SingleWindowTypePaneCommand DashboardEthermineCommand_ { get; set; }
        public ICommand DashboardEthermineCommand { get { return _dashboardEthermineCommand ?? (_dashboardEthermineCommand = new RelayCommand(param => DashboardEthermineCommand_.Execute(param), param => DashboardEthermineCommand_.CanExecute(param))); } }
        public RelayCommand _dashboardEthermineCommand;

        public SingleWindowTypePaneCommand DashboardWhatToMineCommand_ { get; set; }
        public ICommand DashboardWhatToMineCommand { get { return _dashboardWhatToMineCommand ?? (_dashboardWhatToMineCommand = new RelayCommand(param => DashboardWhatToMineCommand_.Execute(param), param => DashboardWhatToMineCommand_.CanExecute(param))); } }
        public RelayCommand _dashboardWhatToMineCommand;

        public SingleWindowTypePaneCommand LogsCommand_ { get; set; }
        /// <summary>
        /// The logs pane's view model comes from GetViewModel("Logs") and is separate from the
        /// static LogViewModel_ that check_update writes to, unless the factory returns that same
        /// object.
        /// </summary>
        public ICommand LogsCommand { get { return _logsCommand ?? (_logsCommand = new RelayCommand(param => LogsCommand_.Execute(param), param => LogsCommand_.CanExecute(param))); } }
        public RelayCommand _logsCommand;
        
        public SingleWindowTypePaneCommand AllQuotesCommand_ { get; set; }
        public ICommand AllQuotesCommand { get { return _allQuotesCommand ?? (_allQuotesCommand = new RelayCommand(param => AllQuotesCommand_.Execute(param), param => AllQuotesCommand_.CanExecute(param))); } }
        public RelayCommand _allQuotesCommand;

        public SingleWindowTypePaneCommand QuoteTrackerCommand_ { get; set; }
        /// <summary>
        /// The quote tracker wraps the single CustomGraphViewModel made directly in the
        /// constructor.
        /// </summary>
        public ICommand QuoteTrackerCommand { get { return _quoteTrackerCommand ?? (_quoteTrackerCommand = new RelayCommand(param => QuoteTrackerCommand_.Execute(param), param => QuoteTrackerCommand_.CanExecute(param))); } }
        public RelayCommand _quoteTrackerCommand;

        public ImportDataCommand ImportDataCommand_ { get; set; }
        /// <summary>
        /// Inside these lambdas, ImportDataCommand_ is the typed property; the wrapper has the same
        /// name as that property's type.
        /// </summary>
        public ICommand ImportDataCommand { get { return _importDataCommand ?? (_importDataCommand = new RelayCommand(param => ImportDataCommand_.Execute(param), param => ImportDataCommand_.CanExecute(param))); } }
        public RelayCommand _importDataCommand;

        public ExportDataCommand ExportDataCommand_ { get; set; }
        /// <summary>
        /// Same pattern for export: the wrapper forwards to the ExportDataCommand object created
        /// without arguments in the constructor.
        /// </summary>
        public ICommand ExportDataCommand { get { return _exportDataCommand ?? (_exportDataCommand = new RelayCommand(param => ExportDataCommand_.Execute(param), param => ExportDataCommand_.CanExecute(param))); } }
        public RelayCommand _exportDataCommand;

        #endregion
        /// <summary>
        /// Built on every read from App.AppName_, the text " - v" and the version's ToString(); for
        /// version 1.2.3 the result is "&lt;name&gt; - v1.2.3". The class raises no change
        /// notification, so a binding keeps whatever value it read.
        /// </summary>
        public string AppNameVersion_ { get { return App.AppName_ + " - v" + AppInfoViewModel.ThisVersion_.ToString(); } }
        /// <summary>
        /// Starts at 1.0.0 and is replaced only by check_update after a reply parses successfully;
        /// a failed check leaves the previous value in place.
        /// </summary>
        public Version LastVersion_ = new Version(1,0,0);

        
        public static void SnapShot()
        {
            var json = new Newtonsoft.Json.Linq.JObject();
        }

        /// <summary>
        /// Posts a JSON object to SystemVariables.LastVersionURL_ and reads the "version" field of
        /// the reply into LastVersion_. Any failure is logged instead of thrown, so callers never
        /// see an exception from this method.
        /// </summary>
        public void check_update()
        {
            var obj = new Newtonsoft.Json.Linq.JObject();
            // The request body holds this single "app" field and nothing else.
            obj["app"] = "cryptrix";
            try
            {
                var result = MxWebHelper.HttpClientHelper.SendPost3(obj, SystemVariables.LastVersionURL_);
                var resultNow = result;
                // new Version needs text with two to four numeric parts, such as "1.4.2". A
                // missing field, text like "1" with only one part, or a non-numeric part throws,
                // and that exception is caught below.
                string version = (string)resultNow["version"];
                // The Version is fully built before this assignment runs, so a parse failure
                // leaves LastVersion_ untouched.
                LastVersion_ = new Version(version);
            }
            catch(Exception)
            {
                // Every exception from the request, the field read or the version parse ends here;
                // only a fixed message is added to the shared log view model.
                MainViewModel.LogViewModel_.addOutput("version check fail.");
            }
        }
    }
}
