using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Xunit;

namespace BrareFen.Tests
{
    public class QuoteTests
    {
        public QuoteTests()
        {
            ProgramStart.Run();
        }

        [Fact]
        public void YahooReplyGivesTheUsdRatesAndTheCrossRates()
        {
            var yahoo = (FxRateYahooWeb)MainViewModel.DataFeedingManager_.FxRateProviders_[FxRateProvider.Type.Yahoo];
            yahoo.PriceData_ = JsonConvert.DeserializeObject<FxRateYahooWeb_Quote_Json>(
                "{'quoteResponse':{'result':[{'symbol':'KRW=X','currency':'KRW','regularMarketPrice':1350.0}," +
                " {'symbol':'EUR=X','currency':'EUR','regularMarketPrice':0.9}]}}");
            // KRW=X and EUR=X are units per USD. This moves USD/KRW to 1350; the PriceFeedTests
            // constructor sets it back to 1000.
            yahoo.update_fxrates();

            var pane = (FxRateViewModel)ViewModelFactory.GetViewModel("FxRate");
            pane.data_refresh();
            Assert.Equal(0.9, pane.ThisDataList_.Single(r => r.Name_ == "EUR").LastPrice_.Value_);

            var provider = MainViewModel.CurrencyManager_.MainFxRateProvider_;
            Assert.Equal(1350.0, provider.GetFxRateQuote("USD", "KRW").Value_);
            var eurkrw = provider.GetFxRateQuote("EUR", "KRW");
            Assert.IsType<CompositeFxRateQuote>(eurkrw);
            // EUR/KRW is composed through USD: 1350 / 0.9 = 1500.
            Assert.Equal(1500.0, eurkrw.Value_, 6);
        }

        [Fact]
        public void QuoteDicHoldsTheFedQuotesAndDerivedQuotesFollowTheirSources()
        {
            var quotes = MainViewModel.DataFeedingManager_.QuoteDic_;
            var btc = MainViewModel.CurrencyManager_.CurrencyDic_["BTC"];
            var usdt = MainViewModel.CurrencyManager_.CurrencyDic_["USDT"];
            // A price row registers its quotes as it is built.
            var xrp = new BinancePriceViewModel.ThisData("XRP", btc);
            var btcusdt = new BinancePriceViewModel.ThisData("BTC", usdt);
            Assert.Same(xrp.Last_, quotes[QuoteKey.Price.BinancePrice.GetKey("XRP", QuoteKey.Price.Field.Last, btc.Type_)]);
            var fx = MainViewModel.CurrencyManager_.MainFxRateProvider_.GetFxRateQuote("USD", "KRW");
            Assert.Same(fx, quotes["yahoofxrate_USD_KRW"]);

            // Both quotes take the same three sources: XRP in BTC, USD/KRW, and BTC in USDT.
            var composite = new CompositeQuote(xrp.Last_, fx, btcusdt.Last_);
            var conversion = new ConversionQuote("XRP", xrp.Last_, fx, btcusdt.Last_);
            // A composite is stored under its sources' keys joined by "_", with "_comp" appended.
            Assert.Same(composite, quotes[xrp.Last_.Key_ + "_" + fx.Key_ + "_" + btcusdt.Last_.Key_ + "_comp"]);
            xrp.Last_.Value_ = 0.00001;
            btcusdt.Last_.Value_ = 60000;
            fx.Value_ = 1300;
            // 0.00001 BTC × 60,000 USDT × 1300 KRW = 780 won.
            Assert.Equal(780.0, composite.Value_, 6);

            var changed = new List<string>();
            composite.PropertyChanged += (s, e) => changed.Add(e.PropertyName);
            // Changing one source raises Value_ on the composite and moves it to 0.00001 × 60,000
            // × 1400 = 840.
            fx.Value_ = 1400;
            Assert.Contains("Value_", changed);
            Assert.Equal(840.0, composite.Value_, 6);
            Assert.Equal(840.0, conversion.Value_, 6);
        }

        [Fact]
        public void CoinInfoFollowsItsCoinsLastPriceOnEachRefresh()
        {
            var vm = (CoinMasterViewModel)MainViewModel.GetViewModel("EOS Info");
            // What CoinMasterView subscribes when it is loaded; the provider's DataRefreshed then
            // calls Quote__DataRefreshed.
            vm.LastPrice_.PropertyChanged += vm.LastPrice__PropertyChanged;
            // Two refreshes leave two history points, and the last change is 5.5 − 5.25 = 0.25.
            foreach (var price in new[] { "5.25", "5.5" })
            {
                vm.QuoteProvider_.PriceData_ = JsonConvert.DeserializeObject<List<BinancePrice.Coin_Json2>>(
                    "[{'symbol':'EOSBTC','lastPrice':'0.0001'}, {'symbol':'EOSUSDT','lastPrice':'" + price + "'}]");
                vm.Quote__DataRefreshed(vm.QuoteProvider_, EventArgs.Empty);
            }

            Assert.Equal(5.5, vm.LastPrice_.Value_);
            Assert.Equal(new[] { 5.25, 5.5 }, vm.PriceHistory_.Select(p => p.Value_));
            Assert.Equal(0.25, vm.PriceHistory_.Last().Change_, 10);
        }
    }
}
