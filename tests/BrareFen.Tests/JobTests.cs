using System.Collections.Generic;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BrareFen.Tests
{
    public class JobTests
    {
        public JobTests()
        {
            ProgramStart.Run();
        }

        [Fact]
        public void ApiKeysSavedBySettingAreLoadedBack()
        {
            var saved = new BithumbSetting { PubKey_ = "pub-123", PrivKey_ = "priv-456" };
            saved.save();

            var loaded = new BithumbSetting();
            loaded.load();
            SpinWait.SpinUntil(() => loaded.PrivKey_ != null, 5000);

            Assert.Equal("pub-123", loaded.PubKey_);
            Assert.Equal("priv-456", loaded.PrivKey_);
        }

        // What the layout restore in MainView asks for each saved pane header.
        [Fact]
        public void RestoredPaneHeadersGiveTheirViewModels()
        {
            Assert.IsType<TableViewModel>(ViewModelFactory.GetViewModel("Crypto Price"));
            Assert.IsType<IndexHistoryDataViewModel>(ViewModelFactory.GetViewModel("Index History"));
            Assert.IsType<IndexHistoryDataViewModel>(ViewModelFactory.GetViewModel("Curve History"));
            Assert.IsType<CustomGraphViewModel>(ViewModelFactory.GetViewModel("Quote Tracker"));
        }

        [Fact]
        public void ExportSnapshotHoldsEachExchangesPriceData()
        {
            var exchanges = MainViewModel.DataFeedingManager_.CryptoExchanges_;
            var bithumb = (Bithumb)exchanges["bithumb"];
            bithumb.BithumbPrice_.importdata_json(JObject.Parse(
                "{'status':'0000','data':{'BTC':{'closing_price':'81000000','units_traded_24H':'12.5'}}}"));
            ((LBank)exchanges["lbank"]).LBankPrice_.PriceSpotListData_ = new List<LBankPrice.PriceDataSpot_Json> { new LBankPrice.PriceDataSpot_Json { symbol = "eth_btc" } };
            var fxrateProviders = MainViewModel.DataFeedingManager_.FxRateProviders_;
            fxrateProviders[FxRateProvider.Type.Yahoo].importdata_json(JObject.Parse(
                "{'quoteResponse':{'result':[{'currency':'KRW','regularMarketPrice':1350.0}]}}"));

            // What ExportDataCommand writes under "exchanges".
            var snapshot = new JObject();
            foreach (var it in exchanges)
                snapshot[it.Key] = it.Value.exportdata_json();

            Assert.Equal(18, snapshot.Count);
            Assert.Equal("81000000", (string)snapshot["bithumb"]["price"]["data"]["BTC"]["closing_price"]);
            Assert.All(snapshot.Properties(), p => Assert.NotNull(p.Value["price"]));
            Assert.Equal("eth_btc", (string)snapshot["lbank"]["price"]["array"][0]["symbol"]);

            // What it writes under "fxrate".
            var fxrate = new JObject();
            foreach (var it in fxrateProviders)
                fxrate[it.Key.ToString()] = it.Value.exportdata_json();
            Assert.Equal(1350.0, (double)fxrate["Yahoo"]["quoteResponse"]["result"][0]["regularMarketPrice"]);
        }

        [Fact]
        public void BinancePriceRowsComeFromTheTickerJson()
        {
            var binance = (Binance)MainViewModel.DataFeedingManager_.CryptoExchanges_["binance"];
            binance.BinancePrice_.PriceData_ = JsonConvert.DeserializeObject<List<BinancePrice.Coin_Json2>>(
                "[{'symbol':'LTCBTC','lastPrice':'0.0125','priceChange':'-0.0005','priceChangePercent':'-3.85','volume':'1000'}," +
                " {'symbol':'BTCUSDT','lastPrice':'60000','priceChange':'1200','priceChangePercent':'2.04','volume':'25'}]");

            var vm = new BinancePriceViewModel(binance.BinancePrice_);
            vm.data_refresh();

            var ltc = vm.BTC_ThisDataDic_["LTC"];
            Assert.Equal(0.0125, ltc.Last_.Value_);
            Assert.Equal(-0.0005, ltc.ChangePrice_.Value_);
            Assert.Equal(-0.0385, ltc.Change_.Value_, 10);
            Assert.Equal(1000, ltc.TradeAmount_.Value_);
            Assert.Equal(60000, vm.USDT_ThisDataDic_["BTC"].Last_.Value_);
        }
    }
}
