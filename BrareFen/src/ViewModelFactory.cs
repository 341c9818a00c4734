/*
 * Maps a pane header to its view model and caches it in
 * MainViewModel.ViewModelManager_.ViewModels_, so a header is built once and later calls return
 * the same instance. Headers are compared as exact, case-sensitive strings. Exchange panes are
 * built around the price or balance object of an exchange looked up by a lowercase key, mining
 * dashboards around a pool or info provider, and the other panes are constructed directly; an
 * unmatched header is cached as an ErrorViewModel.
 */
using System;
using System.Linq;

namespace BrareFen
{
    public class ViewModelFactory
    {
        /// <summary>
        /// Callers such as WalletViewModel.regist_feeding rely on the cache: asking for "Upbit
        /// Price" twice yields the same UpbitPriceViewModel.
        /// </summary>
        public static IView GetViewModel(string header)
        {
            // Headers already cached skip construction entirely, including the exchange lookups.
            if(!MainViewModel.ViewModelManager_.ViewModels_.ContainsKey(header))
            {
                // The default stays when no branch matches, so an unknown header maps to an
                // ErrorViewModel, and that result is cached too.
                IView vm = new ErrorViewModel();

                // The empty header selects the index history view, as do the index and curve
                // history panes.
                if (header == "" || header == "Index History" || header == "Curve History")
                {
                    vm = new IndexHistoryDataViewModel(); 
                }
                else if (header == "Crypto Price")
                {
                    // The table view model takes its title, which here matches the header.
                    vm = new TableViewModel("Crypto Price");
                }
                else if (header == "Quote Tracker")
                {
                    vm = new CustomGraphViewModel();
                }
                else if (header == "FxRate")
                {
                    vm = new FxRateViewModel();
                }
                 else if (header == "Exchanges Spread")
                {
                    vm = new ExchangeSpreadViewModel();
                }
                else if (header == "Trade Volumn")
                {
                    vm = new TradeVolumnViewModel();
                }
                else if (header == "Upbit Price")
                {
                    // The indexer throws KeyNotFoundException if the exchange is not registered,
                    // and the as cast yields null for an object of another type, making the next
                    // line throw; either way the exception leaves before the caching step, so
                    // nothing is stored and a later call tries again.
                    Upbit res = MainViewModel.DataFeedingManager_.CryptoExchanges_["upbit"] as Upbit;
                    vm = new UpbitPriceViewModel(res.UpbitPrice_);
                }
                else if (header == "Bithumb Price")
                {
                    Bithumb res = MainViewModel.DataFeedingManager_.CryptoExchanges_["bithumb"] as Bithumb;
                    vm = new BithumbPriceViewModel(res.BithumbPrice_);
                }
                else if (header == "Bithumb Balance")
                {
                    Bithumb res = MainViewModel.DataFeedingManager_.CryptoExchanges_["bithumb"] as Bithumb;
                    // The Bithumb Price and Bithumb Balance headers share one exchange object but
                    // get separate view models, one around its price data and one around its
                    // balance data.
                    vm = new BithumbBalanceViewModel(res.BithumbBalance_);
                }
                else if (header == "Coinone Price")
                {
                    Coinone res = MainViewModel.DataFeedingManager_.CryptoExchanges_["coinone"] as Coinone;
                    vm = new CoinonePriceViewModel(res.CoinonePrice_);
                }
                else if (header == "Coinone Balance")
                {
                    Coinone res = MainViewModel.DataFeedingManager_.CryptoExchanges_["coinone"] as Coinone;
                    vm = new CoinoneBalanceViewModel(res.CoinoneBalance_);
                }
                else if (header == "Kobit Price")
                {
                    Kobit res = MainViewModel.DataFeedingManager_.CryptoExchanges_["kobit"] as Kobit;
                    vm = new KobitPriceViewModel(res.KobitPrice_);
                }
                else if (header == "Kobit Balance")
                {
                    Kobit res = MainViewModel.DataFeedingManager_.CryptoExchanges_["kobit"] as Kobit;
                    vm = new KobitBalanceViewModel(res.KobitBalance_);
                }
                else if (header == "Binance Price")
                {
                    Binance res = MainViewModel.DataFeedingManager_.CryptoExchanges_["binance"] as Binance;
                    vm = new BinancePriceViewModel(res.BinancePrice_);
                }
                else if (header == "Binance Balance")
                {
                    Binance res = MainViewModel.DataFeedingManager_.CryptoExchanges_["binance"] as Binance;
                    vm = new BinanceBalanceViewModel(res.BinanceBalance_);
                }
                else if (header == "Bitfinex Price")
                {
                    Bitfinex res = MainViewModel.DataFeedingManager_.CryptoExchanges_["bitfinex"] as Bitfinex;
                    vm = new BitfinexPriceViewModel(res.BitfinexPrice_);
                }
                else if (header == "Bitflyer Price")
                {
                    Bitflyer res = MainViewModel.DataFeedingManager_.CryptoExchanges_["bitflyer"] as Bitflyer;
                    vm = new BitflyerPriceViewModel(res.BitflyerPrice_);
                }
                else if (header == "Bittrex Price")
                {
                    Bittrex res = MainViewModel.DataFeedingManager_.CryptoExchanges_["bittrex"] as Bittrex;
                    vm = new BittrexPriceViewModel(res.BittrexPrice_);
                }
                else if (header == "CEXIO Price")
                {
                    CEXIO res = MainViewModel.DataFeedingManager_.CryptoExchanges_["cexio"] as CEXIO;
                    vm = new CEXIOPriceViewModel(res.CEXIOPrice_);
                }
                else if (header == "Poloniex Price")
                {
                    Poloniex res = MainViewModel.DataFeedingManager_.CryptoExchanges_["poloniex"] as Poloniex;
                    vm = new PoloniexPriceViewModel(res.PoloniexPrice_);
                }
                else if (header == "OKEX Price")
                {
                    OKEX res = MainViewModel.DataFeedingManager_.CryptoExchanges_["okex"] as OKEX;
                    vm = new OKEXPriceViewModel(res.OKEXPrice_);
                }
                else if (header == "Huobi Price")
                {
                    Huobi res = MainViewModel.DataFeedingManager_.CryptoExchanges_["huobi"] as Huobi;
                    vm = new HuobiPriceViewModel(res.HuobiPrice_);
                }
                else if (header == "CoinEx Price")
                {
                    CoinEx res = MainViewModel.DataFeedingManager_.CryptoExchanges_["coinex"] as CoinEx;
                    vm = new CoinExPriceViewModel(res.CoinExPrice_);
                }
                else if (header == "CoinBene Price")
                {
                    CoinBene res = MainViewModel.DataFeedingManager_.CryptoExchanges_["coinbene"] as CoinBene;
                    vm = new CoinBenePriceViewModel(res.CoinBenePrice_);
                }
                else if (header == "HitBTC Price")
                {
                    HitBTC res = MainViewModel.DataFeedingManager_.CryptoExchanges_["hitbtc"] as HitBTC;
                    vm = new HitBTCPriceViewModel(res.HitBTCPrice_);
                }
                else if (header == "LBank Price")
                {
                    LBank res = MainViewModel.DataFeedingManager_.CryptoExchanges_["lbank"] as LBank;
                    vm = new LBankPriceViewModel(res.LBankPrice_);
                }
                else if (header == "Bitforex Price")
                {
                    Bitforex res = MainViewModel.DataFeedingManager_.CryptoExchanges_["bitforex"] as Bitforex;
                    vm = new BitforexPriceViewModel(res.BitforexPrice_);
                }
                else if (header == "Kraken Price")
                {
                    Kraken res = MainViewModel.DataFeedingManager_.CryptoExchanges_["kraken"] as Kraken;
                    vm = new KrakenPriceViewModel(res.KrakenPrice_);
                }
                else if (header == "Ethermine Dashboard")
                {
                    // Mining pools are keyed by MiningPool.Type rather than by string, and the
                    // pool object itself is passed in, not one of its parts.
                    Ethermine res = MainViewModel.DataFeedingManager_.MiningPools_[MiningPool.Type.Ethermine] as Ethermine;
                    vm = new EthermineViewModel(res);
                }
                else if (header == "MiningPoolHub Dashboard")
                {
                    MiningPoolHub res = MainViewModel.DataFeedingManager_.MiningPools_[MiningPool.Type.Miningpoolhub] as MiningPoolHub;
                    vm = new MiningPoolHubViewModel(res);
                }
                else if (header == "WhatToMine Dashboard")
                {
                    // WhatToMine is reached through the single MiningInfoProvider_ property, cast
                    // with as.
                    var res = MainViewModel.DataFeedingManager_.MiningInfoProvider_ as WhatToMine;
                    vm = new WhatToMineViewModel(res);
                }
                else if (header == "Logs")
                {
                    // The shared LogViewModel_ is cached instead of a new instance, so the Logs
                    // pane shows the same object that other code writes to with addOutput.
                    vm = MainViewModel.LogViewModel_;
                }
                else if (header == "All Quotes")
                {
                    vm = new QuoteManagerViewModel();
                }
                else if (header == "Donation")
                {
                    vm = new DonationViewModel();
                }
                else if (header == "App Info")
                {
                    vm = new AppInfoViewModel();
                }
                else if(header.Contains(" Info") || header.Contains(" Wallet"))
                {
                    // This substring test comes after every exact match, so "App Info" still gets
                    // its AppInfoViewModel, while a header such as "BTC Wallet" falls through to
                    // MainViewModel.GetViewModel, whose result is cached like the rest.
                    vm = MainViewModel.GetViewModel(header);
                }
                // This runs only when the header was absent, so it adds a new entry under that
                // header.
                MainViewModel.ViewModelManager_.ViewModels_[header] = vm;
            }
            // Reads back from the dictionary rather than returning vm, giving the cached instance
            // on every path.
            return MainViewModel.ViewModelManager_.ViewModels_[header];
        }
    }
}
