/*
 * Creates and registers the data sources the program polls: crypto exchanges, mining pools, FX
 * rate providers and a mining info provider. Each source is keyed in a dictionary, and its
 * timer_tick is hooked to one of MainViewModel's two shared dispatcher timers. initialize fixes
 * the order in which these registries are filled. The Get*Quote methods look quotes up in the
 * observable QuoteDic_ or hand back a fresh, unregistered one. Other classes read these
 * dictionaries directly; for example, ExportDataCommand serialises every exchange and
 * CurrencyManager takes the Yahoo provider.
 */
using System.Collections.Generic;
using System.Linq;

namespace BrareFen
{
    public class DataFeedingManager : IDataRefresh
    {
        /// <summary>
        /// Keyed by the lowercase names given in initialize_exchanges. ExportDataCommand writes
        /// these keys out as JSON property names.
        /// </summary>
        public Dictionary<string, CryptoExchange> CryptoExchanges_ { get; set; }

        public Dictionary<MiningPool.Type, MiningPool> MiningPools_ { get; set; }

        public Dictionary<FxRateProvider.Type, FxRateProvider> FxRateProviders_ { get; set; }

        public Dictionary<string, Coin> CoinDic_ { get; set; }

        /// <summary>
        /// Only read by the lookups below; none of them adds to it.
        /// </summary>
        public ObservableDictionary<string, Quote> QuoteDic_ { get; set; }
        public MiningInfoProvider MiningInfoProvider_ { get; set; }


        /// <summary>
        /// Every dictionary is created here, so reading one before initialize finds an empty
        /// collection rather than null.
        /// </summary>
        public DataFeedingManager()
        {
            CryptoExchanges_ = new Dictionary<string, CryptoExchange>();
            MiningPools_ = new Dictionary<MiningPool.Type, MiningPool>();
            FxRateProviders_ = new Dictionary<FxRateProvider.Type, FxRateProvider>();
            CoinDic_ = new Dictionary<string, Coin>();
            QuoteDic_ = new ObservableDictionary<string, Quote>();
        }

        /// <summary>
        /// Order matters: initialize_coin reads CryptoExchanges_, so exchanges come first. FX
        /// providers must also exist before CurrencyManager.initialize looks up the Yahoo entry.
        /// </summary>
        public void initialize()
        {
            initialize_exchanges();
            initialize_miningpools();
            initialize_coin();
            initialize_fxrateprovider();
            initialize_mininginfoprovider();
            initialize_quote();
        }

        private void initialize_quote()
        {
        }

        private void initialize_mininginfoprovider()
        {
            // Polled on the medium-frequency timer, like the mining pools.
            MiningInfoProvider_ = new WhatToMine();

            MainViewModel.MediumFrequencyMainDispatcherTimer_.Tick += MiningInfoProvider_.timer_tick;
        }
 
        /// <summary>
        /// Each pool is keyed by its MiningPool.Type, so calling this twice throws on the duplicate
        /// key.
        /// </summary>
        public void initialize_miningpools()
        {
            var mph = new MiningPoolHub();
            MiningPools_.Add(MiningPool.Type.Miningpoolhub, mph);
            MainViewModel.MediumFrequencyMainDispatcherTimer_.Tick += mph.timer_tick;
            var ethermine = new Ethermine();
            MiningPools_.Add(MiningPool.Type.Ethermine, ethermine);
            MainViewModel.MediumFrequencyMainDispatcherTimer_.Tick += ethermine.timer_tick;
        }

        /// <summary>
        /// Keys must be unique, since a repeated name makes Add throw ArgumentException. Each
        /// exchange's timer_tick is attached once per call, so calling this again would also double
        /// the subscriptions.
        /// </summary>
        public void initialize_exchanges()
        {      
                var bittrex = new Bithumb();
                CryptoExchanges_.Add("bithumb", bittrex);
                MainViewModel.HighFrequencyMainDispatcherTimer_.Tick += bittrex.timer_tick;


                var upbit = new Upbit();
                CryptoExchanges_.Add("upbit", upbit);
                MainViewModel.HighFrequencyMainDispatcherTimer_.Tick += upbit.timer_tick;

                var kobit = new Kobit();
                CryptoExchanges_.Add("kobit", kobit);
                MainViewModel.HighFrequencyMainDispatcherTimer_.Tick += kobit.timer_tick;

                var coinone = new Coinone();
                CryptoExchanges_.Add("coinone", coinone);
                MainViewModel.HighFrequencyMainDispatcherTimer_.Tick += coinone.timer_tick;

                var binance = new Binance();
                CryptoExchanges_.Add("binance", binance);
                MainViewModel.HighFrequencyMainDispatcherTimer_.Tick += binance.timer_tick;

                var bitfinex = new Bitfinex();
                CryptoExchanges_.Add("bitfinex", bitfinex);
                // Bitfinex is the only exchange polled on the medium-frequency timer; all the
                // others use the high-frequency one.
                MainViewModel.MediumFrequencyMainDispatcherTimer_.Tick += bitfinex.timer_tick;


                var bitflyer = new Bitflyer();
                CryptoExchanges_.Add("bitflyer", bitflyer);
                MainViewModel.HighFrequencyMainDispatcherTimer_.Tick += bitflyer.timer_tick;


                var bittrex2 = new Bittrex();
                CryptoExchanges_.Add("bittrex", bittrex2);
                MainViewModel.HighFrequencyMainDispatcherTimer_.Tick += bittrex2.timer_tick;




                var cexio = new CEXIO();
                CryptoExchanges_.Add("cexio", cexio);
                MainViewModel.HighFrequencyMainDispatcherTimer_.Tick += cexio.timer_tick;


                var poloniex = new Poloniex();
                CryptoExchanges_.Add("poloniex", poloniex);
                MainViewModel.HighFrequencyMainDispatcherTimer_.Tick += poloniex.timer_tick;


                var okex = new OKEX();
                CryptoExchanges_.Add("okex", okex);
                MainViewModel.HighFrequencyMainDispatcherTimer_.Tick += okex.timer_tick;

                var huobi = new Huobi();
                CryptoExchanges_.Add("huobi", huobi);
                MainViewModel.HighFrequencyMainDispatcherTimer_.Tick += huobi.timer_tick;

                var coinex = new CoinEx();
                CryptoExchanges_.Add("coinex", coinex);
                MainViewModel.HighFrequencyMainDispatcherTimer_.Tick += coinex.timer_tick;

                var coinbene = new CoinBene();
                CryptoExchanges_.Add("coinbene", coinbene);
                MainViewModel.HighFrequencyMainDispatcherTimer_.Tick += coinbene.timer_tick;

                var hitbtc = new HitBTC();
                CryptoExchanges_.Add("hitbtc", hitbtc);
                MainViewModel.HighFrequencyMainDispatcherTimer_.Tick += hitbtc.timer_tick;

                var lbank = new LBank();
                CryptoExchanges_.Add("lbank", lbank);
                MainViewModel.HighFrequencyMainDispatcherTimer_.Tick += lbank.timer_tick;

                var bitforex = new Bitforex();
                CryptoExchanges_.Add("bitforex", bitforex);
                MainViewModel.HighFrequencyMainDispatcherTimer_.Tick += bitforex.timer_tick;

                var kraken = new Kraken();
                CryptoExchanges_.Add("kraken", kraken);
                MainViewModel.HighFrequencyMainDispatcherTimer_.Tick += kraken.timer_tick;
        }

        public void initialize_fxrateprovider()
        {
            // Only Yahoo is registered, so FxRateProviders_ holds a single entry and
            // ExportDataCommand's fxrate section has a single key.
            var yh = new FxRateYahooWeb();
            FxRateProviders_.Add(FxRateProvider.Type.Yahoo, yh);
            MainViewModel.HighFrequencyMainDispatcherTimer_.Tick += yh.timer_tick;
        }

        private void initialize_coin()
        {
            // Codes pass through a HashSet, so the loop below never hands CoinDic_.Add a duplicate
            // key.
            var coins = new HashSet<string>();

            foreach (var crypto in CryptoExchanges_.Values)
            {
                coins.Union(crypto.DefinedCoinCodes_);
            }

            foreach (var code in coins)
            {
                // Coin.GetFromStr throws for any code other than BTC or ETH, which would abort
                // initialize at this step.
                CoinDic_.Add(code, Coin.GetFromStr(code));
            }
        }


        public void data_refresh(bool force)
        {
            foreach (var item in CryptoExchanges_)
            {
            }
        }

        /// <summary>
        /// When the key exists, returns the stored quote cast to ValueQuote; a quote of another
        /// type under that key throws InvalidCastException. A miss returns a new ValueQuote that is
        /// not added to QuoteDic_, so two misses on the same key give two separate objects.
        /// </summary>
        public ValueQuote GetValueQuote(string key)
        {
            if (QuoteDic_.ContainsKey(key))
            {
                return (ValueQuote)QuoteDic_[key];
            }
            else
            {
                return new ValueQuote(key);
            }
        }

        /// <summary>
        /// Same lookup rule as GetValueQuote; baseCurrency is used only when a new quote is built.
        /// </summary>
        public SimpleQuote GetSimpleQuote(string key, Currency baseCurrency)
        {
            if (QuoteDic_.ContainsKey(key))
            {
                return (SimpleQuote)QuoteDic_[key];
            }
            else
            {
                return new SimpleQuote(key, baseCurrency);
            }
        }

        /// <summary>
        /// On a miss the currencies go to the FxRateQuote constructor in target-then-base order,
        /// the reverse of this method's parameter order.
        /// </summary>
        public FxRateQuote GetFxRateQuote(string key, Currency baseCurrency, Currency targetCurrency)
        {
            if (QuoteDic_.ContainsKey(key))
            {
                return (FxRateQuote)QuoteDic_[key];
            }
            else
            {
                return new FxRateQuote(key, targetCurrency, baseCurrency);
            }
        }

    }
}
