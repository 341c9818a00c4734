using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;
using Cur = BrareFen.Currency.Type;
using Field = BrareFen.QuoteKey.Price.Field;

namespace BrareFen.Tests
{
    /// <summary>
    /// Each "&lt;Exchange&gt; Price" pane as the program builds it, by ViewModelFactory over the
    /// exchange registered in DataFeedingManager: the test hands the price object a reply of the
    /// exchange's shape, refreshes the view model and reads the quotes it wrote into QuoteDic_.
    /// Then the balance panes, and the spread and volume over the exchanges' quotes.
    /// Rates: 1000 KRW, 100 JPY and 0.8 EUR per USD.
    /// </summary>
    public class PriceFeedTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so these rates are set again before each
        /// one. QuoteTests moves the USD/KRW rate, and every won figure below assumes 1000.
        /// </summary>
        public PriceFeedTests()
        {
            ProgramStart.Run();
            Usd("KRW", 1000);
            Usd("JPY", 100);
            Usd("EUR", 0.8);
        }

        /// <summary>
        /// A rate is units of the currency per one USD, written straight into the main provider's
        /// quote.
        /// </summary>
        static void Usd(string currency, double rate)
        {
            MainViewModel.CurrencyManager_.MainFxRateProvider_.GetFxRateQuote("USD", currency).Value_ = rate;
        }

        /// <summary>
        /// The owner is the price object's lower-case key prefix, as in "bithumbprice". The market
        /// is the currency the coin is quoted in.
        /// </summary>
        static double Q(string owner, string coin, Cur market, Field field)
        {
            return MainViewModel.DataFeedingManager_.QuoteDic_[QuoteKey.Price.GetKey(owner, coin, field, market)].Value_;
        }

        /// <summary>
        /// The explicit cast throws InvalidCastException when the header names a pane of another
        /// type.
        /// </summary>
        static T Pane<T>(string header)
        {
            return (T)ViewModelFactory.GetViewModel(header);
        }

        // The feeds whose shared HttpClient the gate test reads.
        class CoinoneFeed : CoinonePrice { public static HttpClient Client_ { get { return client; } } }
        class CEXIOFeed : CEXIOPrice { public static HttpClient Client_ { get { return client; } } }
        class OKEXFeed : OKEXPrice { public static HttpClient Client_ { get { return client; } } }
        class HuobiFeed : HuobiPrice { public static HttpClient Client_ { get { return client; } } }
        class CoinExFeed : CoinExPrice { public static HttpClient Client_ { get { return client; } } }

        /// <summary>
        /// An HttpClient refuses new settings once it has sent a request, so each feed's shared
        /// client still taking one shows that no fetch started. The addresses are relative: a fetch
        /// that starts anyway fails at once, before any connection.
        /// </summary>
        [Fact]
        public void FeedsFetchNothingWhileNoPaneConsumesAndNotForced()
        {
            // False means not forced, and no pane of these feeds has been built in this test.
            new CoinoneFeed { api_url = "no-fetch" }.data_refresh(false);
            new CEXIOFeed { api_url = "no-fetch" }.data_refresh(false);
            new OKEXFeed { api_url_spot = "no-fetch" }.data_refresh(false);
            new HuobiFeed { coin_api_url = "no-fetch" }.data_refresh(false);
            new CoinExFeed { api_url = "no-fetch" }.data_refresh(false);

            // Assigning Timeout its own value is enough, because the setter throws once the client
            // has started any request, whatever the value.
            foreach (var client in new[] { CoinoneFeed.Client_, CEXIOFeed.Client_, OKEXFeed.Client_, HuobiFeed.Client_, CoinExFeed.Client_ })
                client.Timeout = client.Timeout;
        }

        [Fact]
        public void BithumbPaneWritesTheTickerOfEachCoin()
        {
            // fluctate_rate_24H is in percent, so -2.5 becomes a Change of -0.025.
            // acc_trade_value_24H equals 1500.5 × 80,000,000, so TradeAmountPrice matches
            // whichever source it comes from.
            var vm = Pane<BithumbPriceViewModel>("Bithumb Price");
            vm.BithumbPrice_.importdata_json(JObject.Parse(
                "{'status':'0000','data':{'BTC':{'closing_price':'80000000','fluctate_24H':'-2000000','fluctate_rate_24H':'-2.5'," +
                " 'units_traded_24H':'1500.5','acc_trade_value_24H':'120040000000'}}}"));
            vm.data_refresh();

            Assert.Equal(80000000, Q("bithumbprice", "BTC", Cur.KRW, Field.Last));
            Assert.Equal(-2000000, Q("bithumbprice", "BTC", Cur.KRW, Field.ChangePrice));
            Assert.Equal(-0.025, Q("bithumbprice", "BTC", Cur.KRW, Field.Change));
            Assert.Equal(1500.5, Q("bithumbprice", "BTC", Cur.KRW, Field.TradeAmount));
            Assert.Equal(120040000000, Q("bithumbprice", "BTC", Cur.KRW, Field.TradeAmountPrice));
        }

        [Fact]
        public void UpbitPaneFilesEachCodeUnderItsMarket()
        {
            var vm = Pane<UpbitPriceViewModel>("Upbit Price");
            // A code reads "CRIX.UPBIT.<market>-<coin>", so KRW-BTC is BTC in the won market and
            // BTC-ETH is ETH in the BTC market.
            vm.UpbitPrice_.CoinPriceList_ = JsonConvert.DeserializeObject<List<UpbitPrice.CoinPrice_Json>>(
                "[{'code':'CRIX.UPBIT.KRW-BTC','tradePrice':80000000,'signedChangePrice':-2000000,'signedChangeRate':-0.025," +
                "  'accTradeVolume24h':1500.5,'accTradePrice24h':120040000000}," +
                " {'code':'CRIX.UPBIT.BTC-ETH','tradePrice':0.05,'accTradeVolume24h':100}, {'code':'CRIX.UPBIT.EUR-ETH','tradePrice':7}]");
            // The export is read back as the program's import does.
            vm.UpbitPrice_.importdata_json(vm.UpbitPrice_.exportdata_json());
            vm.data_refresh();

            Assert.Equal(80000000, Q("upbitprice", "BTC", Cur.KRW, Field.Last));
            Assert.Equal(-2000000, Q("upbitprice", "BTC", Cur.KRW, Field.ChangePrice));
            Assert.Equal(-0.025, Q("upbitprice", "BTC", Cur.KRW, Field.Change));
            Assert.Equal(1500.5, Q("upbitprice", "BTC", Cur.KRW, Field.TradeAmount));
            Assert.Equal(120040000000, Q("upbitprice", "BTC", Cur.KRW, Field.TradeAmountPrice));
            // A market without a table of its own, such as EUR, leaves the BTC rows alone.
            Assert.Equal(0.05, Q("upbitprice", "ETH", Cur.BTC, Field.Last));
        }

        [Fact]
        public void KobitPaneWritesTheTickerOfEachCoin()
        {
            var vm = Pane<KobitPriceViewModel>("Kobit Price");
            // The reply has no traded value, so TradeAmountPrice is volume times last: 1500.5 ×
            // 80,000,000 = 120,040,000,000. changePercent -2.5 becomes -0.025.
            vm.KobitPrice_.importdata_json(JObject.Parse(
                "{'data':{'BTC':{'last':'80000000','change':'-2000000','changePercent':'-2.5','volume':'1500.5'}}}"));
            vm.data_refresh();

            Assert.Equal(80000000, Q("kobitprice", "BTC", Cur.KRW, Field.Last));
            Assert.Equal(-2000000, Q("kobitprice", "BTC", Cur.KRW, Field.ChangePrice));
            Assert.Equal(-0.025, Q("kobitprice", "BTC", Cur.KRW, Field.Change));
            Assert.Equal(1500.5, Q("kobitprice", "BTC", Cur.KRW, Field.TradeAmount));
            Assert.Equal(120040000000, Q("kobitprice", "BTC", Cur.KRW, Field.TradeAmountPrice));
        }

        [Fact]
        public void CoinonePaneMeasuresTheChangeFromYesterday()
        {
            var vm = Pane<CoinonePriceViewModel>("Coinone Price");
            // Keys are lower-case coins in the won market. ChangePrice is last minus
            // yesterday_last: 80,000,000 − 64,000,000 = 16,000,000. The ratio is taken against
            // yesterday: 16,000,000 / 64,000,000 = 0.25.
            vm.CoinonePrice_.importdata_json(JObject.Parse(
                "{'btc':{'currency':'btc','last':'80000000','yesterday_last':'64000000','volume':'1500.5'}}"));
            vm.data_refresh();

            Assert.Equal(80000000, Q("coinoneprice", "BTC", Cur.KRW, Field.Last));
            Assert.Equal(16000000, Q("coinoneprice", "BTC", Cur.KRW, Field.ChangePrice));
            Assert.Equal(0.25, Q("coinoneprice", "BTC", Cur.KRW, Field.Change));
            Assert.Equal(1500.5, Q("coinoneprice", "BTC", Cur.KRW, Field.TradeAmount));
            Assert.Equal(120040000000, Q("coinoneprice", "BTC", Cur.KRW, Field.TradeAmountPrice));
        }

        [Fact]
        public void BitfinexPaneReadsTheTickerArrays()
        {
            var vm = Pane<BitfinexPriceViewModel>("Bitfinex Price");
            // After the "t"-prefixed symbol, indexes 5, 6, 7 and 8 hold the change, change ratio,
            // last and volume. BTC/USD converts at 20,000 × 1000 = 20,000,000 won.
            vm.BitfinexPrice_.CoinPriceList_ = JsonConvert.DeserializeObject<List<object>>(
                "[['tBTCUSD',0,0,0,0,4000,0.25,20000,300,0,0], ['tETHBTC',0,0,0,0,0,0,0.05,100,0,0]," +
                " ['tDOGE:USD',0,0,0,0,0,0,0.1,0,0,0]]");
            vm.data_refresh();

            Assert.Equal(20000, Q("bitfinexprice", "BTC", Cur.USD, Field.Last));
            Assert.Equal(4000, Q("bitfinexprice", "BTC", Cur.USD, Field.ChangePrice));
            Assert.Equal(0.25, Q("bitfinexprice", "BTC", Cur.USD, Field.Change));
            Assert.Equal(300, Q("bitfinexprice", "BTC", Cur.USD, Field.TradeAmount));
            Assert.Equal(20000000, Q("bitfinexprice", "BTC", Cur.USD, Field.Conversion));
            // ETH/BTC converts through the BTC row: 0.05 × 20,000,000 = 1,000,000. The precision
            // argument allows for the binary rounding of 0.05.
            Assert.Equal(1000000, Q("bitfinexprice", "ETH", Cur.BTC, Field.Conversion), 6);
            // A longer coin code is written with a colon before its market.
            Assert.Equal(0.1, Q("bitfinexprice", "DOGE", Cur.USD, Field.Last));
        }

        [Fact]
        public void BitflyerPaneConvertsThroughJPY()
        {
            var vm = Pane<BitflyerPriceViewModel>("Bitflyer Price");
            // Product codes are "<coin>_<market>". 2,000,000 JPY at 100 JPY per USD is 20,000 USD,
            // or 20,000,000 won. TradeAmountPrice is in won: 150.5 × 20,000,000 = 3,010,000,000.
            vm.BitflyerPrice_.importdata_json(JObject.Parse(
                "{'BTC_JPY':{'product_code':'BTC_JPY','ltp':2000000,'volume_by_product':150.5}," +
                " 'ETH_BTC':{'product_code':'ETH_BTC','ltp':0.05,'volume_by_product':100}}"));
            vm.data_refresh();

            Assert.Equal(2000000, Q("bitflyerprice", "BTC", Cur.JPY, Field.Last));
            Assert.Equal(150.5, Q("bitflyerprice", "BTC", Cur.JPY, Field.TradeAmount));
            Assert.Equal(20000000, Q("bitflyerprice", "BTC", Cur.JPY, Field.Conversion), 6);
            Assert.Equal(3010000000, Q("bitflyerprice", "BTC", Cur.JPY, Field.TradeAmountPrice), 6);
            Assert.Equal(1000000, Q("bitflyerprice", "ETH", Cur.BTC, Field.Conversion), 6);
        }

        [Fact]
        public void BittrexPaneMeasuresTheChangeFromThePreviousDay()
        {
            var vm = Pane<BittrexPriceViewModel>("Bittrex Price");
            // MarketName is "<market>-<coin>". ChangePrice is Last − PrevDay = 4000, and the ratio
            // is 4000 / 16,000 = 0.25. USDT converts as one USD: 20,000 × 1000.
            vm.BittrexPrice_.PriceData_ = JsonConvert.DeserializeObject<BittrexPrice.PriceData_Json>(
                "{'success':true,'result':[{'MarketName':'USDT-BTC','Last':'20000','PrevDay':'16000','Volume':'300'}," +
                " {'MarketName':'BTC-ETH','Last':'0.05','PrevDay':'0.05','Volume':'100'}, {'MarketName':'EUR-ETH','Last':'7','PrevDay':'7','Volume':'1'}]}");
            vm.data_refresh();

            Assert.Equal(20000, Q("bittrexprice", "BTC", Cur.USDT, Field.Last));
            Assert.Equal(4000, Q("bittrexprice", "BTC", Cur.USDT, Field.ChangePrice));
            Assert.Equal(0.25, Q("bittrexprice", "BTC", Cur.USDT, Field.Change));
            Assert.Equal(300, Q("bittrexprice", "BTC", Cur.USDT, Field.TradeAmount));
            Assert.Equal(20000000, Q("bittrexprice", "BTC", Cur.USDT, Field.Conversion));
            // A market without a table of its own, such as EUR, leaves the BTC rows alone.
            Assert.Equal(1000000, Q("bittrexprice", "ETH", Cur.BTC, Field.Conversion), 6);
        }

        [Fact]
        public void PoloniexPaneRecoversTheChangePriceFromTheRatio()
        {
            var vm = Pane<PoloniexPriceViewModel>("Poloniex Price");
            // percentChange is already a ratio, and the change price is recovered from it: 20,000
            // − 20,000 / 1.25 = 4000.
            vm.PoloniexPrice_.importdata_json(JObject.Parse(
                "{'USDT_BTC':{'last':'20000','percentChange':'0.25','quoteVolume':'300'}," +
                " 'BTC_ETH':{'last':'0.05','percentChange':'0','quoteVolume':'100'}, 'USDC_ETH':{'last':'7','percentChange':'0','quoteVolume':'1'}}"));
            vm.data_refresh();

            Assert.Equal(20000, Q("poloniexprice", "BTC", Cur.USDT, Field.Last));
            Assert.Equal(4000, Q("poloniexprice", "BTC", Cur.USDT, Field.ChangePrice));
            Assert.Equal(0.25, Q("poloniexprice", "BTC", Cur.USDT, Field.Change));
            Assert.Equal(300, Q("poloniexprice", "BTC", Cur.USDT, Field.TradeAmount));
            Assert.Equal(20000000, Q("poloniexprice", "BTC", Cur.USDT, Field.Conversion));
            // A market without a table of its own, such as USDC, leaves the BTC rows alone.
            Assert.Equal(1000000, Q("poloniexprice", "ETH", Cur.BTC, Field.Conversion), 6);
        }

        [Fact]
        public void OKEXPaneWritesTheSpotTickers()
        {
            var vm = Pane<OKEXPriceViewModel>("OKEX Price");
            // Symbols are lower-case "<coin>_<market>", and changePercentage is a percent string,
            // so "25%" gives 0.25.
            vm.OKEXPrice_.importdata_json(JObject.Parse(
                "{'spot':{'data':[{'symbol':'btc_usdt','last':'20000','change':'4000','changePercentage':'25%','volume':'300'}," +
                " {'symbol':'eth_btc','last':'0.05','change':'0','changePercentage':'0%','volume':'100'}]}," +
                " 'futures':{'ticker':[]}, 'index':{'data':[]}}"));
            vm.data_refresh();

            Assert.Equal(20000, Q("okexprice", "BTC", Cur.USDT, Field.Last));
            Assert.Equal(4000, Q("okexprice", "BTC", Cur.USDT, Field.ChangePrice));
            Assert.Equal(0.25, Q("okexprice", "BTC", Cur.USDT, Field.Change));
            Assert.Equal(300, Q("okexprice", "BTC", Cur.USDT, Field.TradeAmount));
            Assert.Equal(20000000, Q("okexprice", "BTC", Cur.USDT, Field.Conversion));
            Assert.Equal(1000000, Q("okexprice", "ETH", Cur.BTC, Field.Conversion), 6);
        }

        [Fact]
        public void HuobiPaneSplitsSymbolsBySuffix()
        {
            var vm = Pane<HuobiPriceViewModel>("Huobi Price");
            // Symbols have no separator, so "btcusdt" is split by its market suffix. ChangePrice
            // is close − open = 4000, and the ratio is 4000 / 16,000 = 0.25.
            vm.HuobiPrice_.importdata_json(JObject.Parse(
                "{'status':'ok','data':[{'symbol':'btcusdt','open':16000,'close':20000,'amount':300}," +
                " {'symbol':'ethbtc','open':0.05,'close':0.05,'amount':100}]}"));
            vm.data_refresh();

            Assert.Equal(20000, Q("huobiprice", "BTC", Cur.USDT, Field.Last));
            Assert.Equal(4000, Q("huobiprice", "BTC", Cur.USDT, Field.ChangePrice));
            Assert.Equal(0.25, Q("huobiprice", "BTC", Cur.USDT, Field.Change));
            Assert.Equal(300, Q("huobiprice", "BTC", Cur.USDT, Field.TradeAmount));
            Assert.Equal(20000000, Q("huobiprice", "BTC", Cur.USDT, Field.Conversion));
            Assert.Equal(1000000, Q("huobiprice", "ETH", Cur.BTC, Field.Conversion), 6);
        }

        /// <summary>
        /// An HTTP server on this machine stands in for Upbit's two addresses: the master list
        /// of 200 codes, and the prices of the codes each request names, which it records.
        /// </summary>
        [Fact]
        public async Task UpbitRequestsEveryCodeInBatchesOf90()
        {
            // With at most 90 codes per request, 200 codes go out as batches of 90, 90 and 20.
            var codes = Enumerable.Range(0, 200).Select(i => "CRIX.UPBIT.KRW-C" + i).ToList();
            var batches = new List<string[]>();
            using (var server = new LocalHttpServer(request =>
            {
                var asked = request.QueryString["codes"];
                // A request with no "codes" query is the master list request. Any other is a price
                // request, and its codes are recorded in the order sent.
                object reply = codes.Select(c => new { code = c, exchange = "UPBIT" });
                if (asked != null)
                {
                    batches.Add(asked.Split(','));
                    reply = asked.Split(',').Select(c => new { code = c, tradePrice = 1.0 });
                }
                return JsonConvert.SerializeObject(reply);
            }))
            {
                // api_url ends in "codes=" because each batch is appended to it as a
                // comma-separated list.
                var price = new UpbitPrice { coinlist_url = server.Address_ + "crix_master", api_url = server.Address_ + "recent?codes=" };
                var refreshed = new TaskCompletionSource<bool>();
                price.DataRefreshed += (s, e) => refreshed.TrySetResult(true);
                price.data_refresh(true);

                // Waits at most ten seconds for DataRefreshed. If the delay finishes first, the
                // refresh never completed and the assertion fails.
                Assert.Same(refreshed.Task, await Task.WhenAny(refreshed.Task, Task.Delay(10000)));
                // The prices come back in master-list order, each code exactly once.
                Assert.Equal(codes, price.CoinPriceList_.Select(c => c.code));
                Assert.Equal(new[] { 90, 90, 20 }, batches.Select(b => b.Length));
            }
        }

        [Fact]
        public void CEXIOPaneConvertsTheUSDMarketToWon()
        {
            var vm = Pane<CEXIOPriceViewModel>("CEXIO Price");
            // 20,000 USD at 1000 KRW per USD is 20,000,000 won. TradeAmountPrice is 12.5 ×
            // 20,000,000 = 250,000,000.
            vm.CEXIOPrice_.importdata_json(JObject.Parse(
                "{'USD':{'e':'tickers','ok':'ok','data':[{'pair':'BTC:USD','last':'20000','volume':'12.5'}]}}"));
            vm.data_refresh();

            Assert.Equal(20000, Q("cexioprice", "BTC", Cur.USD, Field.Last));
            Assert.Equal(12.5, Q("cexioprice", "BTC", Cur.USD, Field.TradeAmount));
            Assert.Equal(20000000, Q("cexioprice", "BTC", Cur.USD, Field.Conversion));
            Assert.Equal(250000000, Q("cexioprice", "BTC", Cur.USD, Field.TradeAmountPrice));
        }

        [Fact]
        public void CEXIOEURMarketRowsAreEURRowsConvertedThroughEURUSD()
        {
            var vm = Pane<CEXIOPriceViewModel>("CEXIO Price");
            vm.CEXIOPrice_.importdata_json(JObject.Parse(
                "{'EUR':{'e':'tickers','ok':'ok','data':[{'pair':'ETH:EUR','last':'1600','volume':'40'}]}}"));
            vm.data_refresh();

            Assert.Equal(1600, Q("cexioprice", "ETH", Cur.EUR, Field.Last));
            // 1600 EUR at 1.25 USD per EUR and 1000 KRW per USD.
            Assert.Equal(2000000, Q("cexioprice", "ETH", Cur.EUR, Field.Conversion), 6);
        }

        [Fact]
        public void CoinExPaneTakesTheChangeRatioAgainstTheOpen()
        {
            var vm = Pane<CoinExPriceViewModel>("CoinEx Price");
            // The change is measured against the open: (20,000 − 16,000) / 16,000 = 0.25, a
            // ChangePrice of 4000.
            vm.CoinExPrice_.importdata_json(JObject.Parse(
                "{'code':0,'message':'Ok','data':{'date':1,'ticker':{'BTCUSDT':{'open':'16000','last':'20000','vol':'300'}," +
                " 'ETHBTC':{'open':'0.05','last':'0.05','vol':'100'}}}}"));
            vm.data_refresh();

            Assert.Equal(20000, Q("coinexprice", "BTC", Cur.USDT, Field.Last));
            Assert.Equal(0.25, Q("coinexprice", "BTC", Cur.USDT, Field.Change));
            Assert.Equal(4000, Q("coinexprice", "BTC", Cur.USDT, Field.ChangePrice));
            Assert.Equal(300, Q("coinexprice", "BTC", Cur.USDT, Field.TradeAmount));
            Assert.Equal(20000000, Q("coinexprice", "BTC", Cur.USDT, Field.Conversion));
            Assert.Equal(1000000, Q("coinexprice", "ETH", Cur.BTC, Field.Conversion), 6);
        }

        [Fact]
        public void CoinBenePaneWritesEachGroup()
        {
            var vm = Pane<CoinBenePriceViewModel>("CoinBene Price");
            // Each group is keyed by its market. Within a row, "s" is coin then market, "n" the
            // last, "a" the change price, "p" a percent string and "v24" the volume.
            vm.CoinBenePrice_.importdata_json(JObject.Parse(
                "{'USDT':{'code':'200','data':[{'s':'BTCUSDT','n':'20000','a':'4000','p':'25%','v24':'300'}]}," +
                " 'BTC':{'code':'200','data':[{'s':'ETHBTC','n':'0.05','a':'0','p':'0%','v24':'100'}]}}"));
            vm.data_refresh();

            Assert.Equal(20000, Q("coinbeneprice", "BTC", Cur.USDT, Field.Last));
            Assert.Equal(0.25, Q("coinbeneprice", "BTC", Cur.USDT, Field.Change));
            Assert.Equal(4000, Q("coinbeneprice", "BTC", Cur.USDT, Field.ChangePrice));
            Assert.Equal(300, Q("coinbeneprice", "BTC", Cur.USDT, Field.TradeAmount));
            Assert.Equal(20000000, Q("coinbeneprice", "BTC", Cur.USDT, Field.Conversion));
            Assert.Equal(1000000, Q("coinbeneprice", "ETH", Cur.BTC, Field.Conversion), 6);
        }

        [Fact]
        public void CoinBeneExportHoldsTheGroupsTheRefreshFills()
        {
            // This reads the exchange object, not the pane. Its export nests the price object's
            // groups under "price" and keeps "n" as the string it was given.
            var coinbene = (CoinBene)MainViewModel.DataFeedingManager_.CryptoExchanges_["coinbene"];
            coinbene.CoinBenePrice_.importdata_json(JObject.Parse("{'USDT':{'code':'200','data':[{'s':'BTCUSDT','n':'20000'}]}}"));

            Assert.Equal("20000", (string)coinbene.exportdata_json()["price"]["USDT"]["data"][0]["n"]);
        }

        [Fact]
        public void HitBTCPaneConvertsEachMarketToWon()
        {
            var vm = Pane<HitBTCPriceViewModel>("HitBTC Price");
            // ETH/BTC converts through the BTC/USD row: 0.05 × 20,000,000 = 1,000,000 won. Its
            // traded value is 100 × 1,000,000 = 100,000,000.
            vm.HitBTCPrice_.importdata_json(JObject.Parse(
                "{'BTCUSD':{'last':'20000','volume':'300'},'ETHBTC':{'last':'0.05','volume':'100'},'XRPBTC':{'last':'0.00005','volume':'1'},'XRPETH':{'last':'0.001','volume':'1'}}"));
            vm.data_refresh();

            Assert.Equal(20000, Q("hitbtcprice", "BTC", Cur.USD, Field.Last));
            Assert.Equal(300, Q("hitbtcprice", "BTC", Cur.USD, Field.TradeAmount));
            Assert.Equal(20000000, Q("hitbtcprice", "BTC", Cur.USD, Field.Conversion));
            Assert.Equal(1000000, Q("hitbtcprice", "ETH", Cur.BTC, Field.Conversion), 6);
            Assert.Equal(100000000, Q("hitbtcprice", "ETH", Cur.BTC, Field.TradeAmountPrice), 6);
            // A market without a table of its own, such as ETH, leaves the BTC rows alone.
            Assert.Equal(0.00005, Q("hitbtcprice", "XRP", Cur.BTC, Field.Last));
        }

        [Fact]
        public void LBankPaneWritesTickerChangeAndWonValue()
        {
            var vm = Pane<LBankPriceViewModel>("LBank Price");
            // ticker.change is in percent, so 25 gives a ratio of 0.25 and a change price of
            // 20,000 − 20,000 / 1.25 = 4000.
            vm.LBankPrice_.PriceSpotListData_ = JsonConvert.DeserializeObject<List<LBankPrice.PriceDataSpot_Json>>(
                "[{'symbol':'btc_usdt','ticker':{'change':25,'latest':20000,'vol':300}}," +
                " {'symbol':'eth_btc','ticker':{'change':-20,'latest':0.05,'vol':100}}]");
            vm.data_refresh();

            Assert.Equal(20000, Q("lbankprice", "BTC", Cur.USDT, Field.Last));
            Assert.Equal(0.25, Q("lbankprice", "BTC", Cur.USDT, Field.Change));
            Assert.Equal(4000, Q("lbankprice", "BTC", Cur.USDT, Field.ChangePrice));
            Assert.Equal(300, Q("lbankprice", "BTC", Cur.USDT, Field.TradeAmount));
            Assert.Equal(20000000, Q("lbankprice", "BTC", Cur.USDT, Field.Conversion));
            Assert.Equal(1000000, Q("lbankprice", "ETH", Cur.BTC, Field.Conversion), 6);
        }

        [Fact]
        public void BitforexPaneWritesTickerChangeAndWonValue()
        {
            var vm = Pane<BitforexPriceViewModel>("Bitforex Price");
            // busitype is "coin-<market>-<coin>", and float is a ratio, so ChangePrice is 2000 −
            // 2000 / 1.25 = 400. LTC/ETH converts through ETH/USDT: 0.05 × 2,000,000 = 100,000.
            vm.BitforexPrice_.importdata_json(JObject.Parse(
                "{'usdt':{'success':true,'data':[{'busitype':'coin-usdt-eth','last':'2000','vol':300,'float':0.25}]}," +
                " 'eth':{'success':true,'data':[{'busitype':'coin-eth-ltc','last':'0.05','vol':100,'float':0}]}}"));
            vm.data_refresh();

            Assert.Equal(2000, Q("bitforexprice", "ETH", Cur.USDT, Field.Last));
            Assert.Equal(0.25, Q("bitforexprice", "ETH", Cur.USDT, Field.Change));
            Assert.Equal(400, Q("bitforexprice", "ETH", Cur.USDT, Field.ChangePrice));
            Assert.Equal(300, Q("bitforexprice", "ETH", Cur.USDT, Field.TradeAmount));
            Assert.Equal(2000000, Q("bitforexprice", "ETH", Cur.USDT, Field.Conversion));
            Assert.Equal(100000, Q("bitforexprice", "LTC", Cur.ETH, Field.Conversion), 6);
        }

        [Fact]
        public void KrakenPaneNamesPairsFromTheMasterList()
        {
            var vm = Pane<KrakenPriceViewModel>("Kraken Price");
            // The master list gives each pair key its altname, and XBT there is filed as BTC.
            vm.KrakenPrice_.MasterData_ = JsonConvert.DeserializeObject<KrakenPrice.CoinMaster_Json>(
                "{'error':[],'result':{'XXBTZUSD':{'altname':'XBTUSD'},'XETHXXBT':{'altname':'ETHXBT'}}}");
            // In each price entry, c[0] is the last, v[1] the volume written (300, not 10) and o
            // the open. The change is 20,000 − 16,000 = 4000, a ratio of 0.25.
            vm.KrakenPrice_.PriceData_ = JsonConvert.DeserializeObject<KrakenPrice.PriceData_Json>(
                "{'error':[],'result':{'XXBTZUSD':{'c':['20000.0','1'],'v':['10','300'],'o':'16000.0'}," +
                " 'XETHXXBT':{'c':['0.05','1'],'v':['40','100'],'o':'0.05'}}}");
            vm.data_refresh();

            Assert.Equal(20000, Q("krakenprice", "BTC", Cur.USD, Field.Last));
            Assert.Equal(0.25, Q("krakenprice", "BTC", Cur.USD, Field.Change));
            Assert.Equal(4000, Q("krakenprice", "BTC", Cur.USD, Field.ChangePrice));
            Assert.Equal(300, Q("krakenprice", "BTC", Cur.USD, Field.TradeAmount));
            Assert.Equal(20000000, Q("krakenprice", "BTC", Cur.USD, Field.Conversion));
            Assert.Equal(1000000, Q("krakenprice", "ETH", Cur.BTC, Field.Conversion), 6);
        }

        // Kraken's USDCAD pair prices USD in CAD: BTC/CAD is brought to won through it.
        [Fact]
        public void KrakenCADRowsConvertThroughTheUSDCADPair()
        {
            var vm = Pane<KrakenPriceViewModel>("Kraken Price");
            vm.KrakenPrice_.MasterData_ = JsonConvert.DeserializeObject<KrakenPrice.CoinMaster_Json>(
                "{'error':[],'result':{'ZUSDZCAD':{'altname':'USDCAD'},'XXBTZCAD':{'altname':'XBTCAD'}}}");
            vm.KrakenPrice_.PriceData_ = JsonConvert.DeserializeObject<KrakenPrice.PriceData_Json>(
                "{'error':[],'result':{'ZUSDZCAD':{'c':['1.25','1'],'v':['10','300'],'o':'1.25'}," +
                " 'XXBTZCAD':{'c':['25000.0','1'],'v':['10','300'],'o':'25000.0'}}}");
            vm.data_refresh();

            // 25000 CAD at 1.25 CAD per USD and 1000 KRW per USD.
            Assert.Equal(20000000, Q("krakenprice", "BTC", Cur.CAD, Field.Conversion), 6);
        }

        [Fact]
        public void BithumbBalanceRowsComeFromTheBalanceReply()
        {
            var vm = Pane<BithumbBalanceViewModel>("Bithumb Balance");
            // Fields are suffixed by the lower-case currency, and the rows are keyed the same way,
            // as "btc" and "krw".
            vm.Balance_.Balance_ = JsonConvert.DeserializeObject<Bithumb_Json.balance_API>(
                "{'status':'0000','data':{'total_btc':'1.5','in_use_btc':'0.5','available_btc':'1','xcoin_last_btc':'80000000'," +
                " 'total_krw':'1000000','in_use_krw':'0','available_krw':'1000000'}}");
            vm.data_refresh();

            var btc = vm.BalanceDataDic_["btc"];
            Assert.Equal(1.5, btc.Balance_);
            Assert.Equal(0.5, btc.InUse_);
            Assert.Equal(1, btc.Available_);
            Assert.Equal(80000000, btc.LastPrice_);
            Assert.Equal(1000000, vm.BalanceDataDic_["krw"].Balance_);
        }

        [Fact]
        public void KobitBalanceRowsComeFromTheBalanceReplyAndTheKobitPrice()
        {
            var vm = Pane<KobitBalanceViewModel>("Kobit Balance");
            // Balance is available plus both in-use amounts: 1 + 0.25 + 0.25 = 1.5. InUse is 0.25
            // + 0.25 = 0.5. Rows are keyed in upper case.
            vm.Balance_.Balance_ = JsonConvert.DeserializeObject<Dictionary<string, Kobit_Json.balance_API>>(
                "{'btc':{'available':'1','trade_in_use':'0.25','withdrawal_in_use':'0.25','avg_price':'70000000'}," +
                " 'krw':{'available':'1000000','trade_in_use':'0','withdrawal_in_use':'0','avg_price':'0'}}");
            var krw = MainViewModel.CurrencyManager_.CurrencyDic_["KRW"];
            // LastPrice_ comes from the coin's Kobit won price, set here before the refresh to
            // 80,000,000, not from avg_price.
            MainViewModel.DataFeedingManager_.GetSimpleQuote(QuoteKey.Price.KobitPrice.GetKey("BTC", Field.Last, Cur.KRW), krw).Value_ = 80000000;
            vm.data_refresh();

            var btc = vm.BalanceDataDic_["BTC"];
            Assert.Equal(1.5, btc.Balance_);
            Assert.Equal(0.5, btc.InUse_);
            Assert.Equal(1, btc.Available_);
            Assert.Equal(80000000, btc.LastPrice_);
            Assert.Equal(1000000, vm.BalanceDataDic_["KRW"].Balance_);
        }

        /// <summary>
        /// A local server stands in for Coinone's balance address. It answers only a request whose
        /// signature is the HMAC-SHA512 of its payload under the secret key, and whose payload
        /// names the access token.
        /// </summary>
        [Fact]
        public async Task CoinoneBalanceRowsComeFromTheSignedBalanceRequest()
        {
            using (var server = new LocalHttpServer(request =>
            {
                // The payload header is Base64 JSON. The expected signature is the lower-case hex
                // HMAC of the Base64 text itself, not of the decoded JSON.
                var payload = request.Headers["X-COINONE-PAYLOAD"];
                var signature = new HMACSHA512(Encoding.UTF8.GetBytes("secret")).ComputeHash(Encoding.UTF8.GetBytes(payload));
                var token = (string)JObject.Parse(Encoding.UTF8.GetString(Convert.FromBase64String(payload)))["access_token"];
                return BitConverter.ToString(signature).Replace("-", "").ToLower() != request.Headers["X-COINONE-SIGNATURE"] || token != "token"
                    ? "{'result':'error','error_code':'12'}"
                    : "{'result':'success','error_code':'0','balances':[{'currency':'BTC','available':'1','limit':'0.5','average_price':'70000000'}," +
                      " {'currency':'KRW','available':'1000000','limit':'0','average_price':'0'}]}";
            }))
            {
                // PubKey_ is sent as the access token, and PrivKey_ keys the signature.
                var balance = new CoinoneBalance(new CoinoneSetting { PubKey_ = "token", PrivKey_ = "secret" }) { api_url = server.Address_ };
                var vm = new CoinoneBalanceViewModel(balance);
                var refreshed = new TaskCompletionSource<bool>();
                balance.DataRefreshed += (s, e) => refreshed.TrySetResult(true);
                balance.data_refresh(true);
                Assert.Same(refreshed.Task, await Task.WhenAny(refreshed.Task, Task.Delay(10000)));
                // The view model is refreshed only after DataRefreshed, so it reads the reply
                // already stored.
                vm.data_refresh();

                var btc = vm.BalanceDataDic_["BTC"];
                // Balance is available plus limit: 1 + 0.5 = 1.5. InUse is the limit.
                Assert.Equal(1.5, btc.Balance_);
                Assert.Equal(0.5, btc.InUse_);
                Assert.Equal(1, btc.Available_);
                Assert.Equal(1000000, vm.BalanceDataDic_["KRW"].Balance_);
            }
        }

        // ZIL: a coin no other test prices, so only the two quotes set here count.
        [Fact]
        public void ExchangesSpreadIsTakenOverTheExchangesThatPriceTheCoin()
        {
            // The pane is built and dropped. The spread quotes are then read with no refresh call,
            // so they follow the last quotes as they are set.
            Pane<ExchangeSpreadViewModel>("Exchanges Spread");
            var krw = MainViewModel.CurrencyManager_.CurrencyDic_["KRW"];
            var exchanges = MainViewModel.DataFeedingManager_.CryptoExchanges_;
            exchanges["bithumb"].GetDefaultLastQuote("ZIL", krw).Value_ = 50;
            exchanges["coinone"].GetDefaultLastQuote("ZIL", krw).Value_ = 40;

            var quotes = MainViewModel.DataFeedingManager_.QuoteDic_;
            // The absolute spread is 50 − 40 = 10. The percentage is over the higher price: 10 /
            // 50 = 0.2.
            Assert.Equal(10, quotes[QuoteKey.ExchangeSpread.GetKey("ZIL", QuoteKey.ExchangeSpread.Field.AbsSpread, Cur.KRW)].Value_);
            Assert.Equal(0.2, quotes[QuoteKey.ExchangeSpread.GetKey("ZIL", QuoteKey.ExchangeSpread.Field.PerSpread, Cur.KRW)].Value_);
        }

        [Fact]
        public void TradeVolumnSumsTheExchangesThatTradeTheCoin()
        {
            var vm = Pane<TradeVolumnViewModel>("Trade Volumn");
            var krw = MainViewModel.CurrencyManager_.CurrencyDic_["KRW"];
            var exchanges = MainViewModel.DataFeedingManager_.CryptoExchanges_;
            // The total follows the trade amount quotes with no refresh call: 300 + 100 = 400. The
            // row keeps the largest and smallest exchange amounts.
            exchanges["bithumb"].GetDefaultTradeAmountQuote("ZIL", krw).Value_ = 300;
            exchanges["coinone"].GetDefaultTradeAmountQuote("ZIL", krw).Value_ = 100;

            var total = MainViewModel.DataFeedingManager_.QuoteDic_[QuoteKey.TradeVolumn.GetKey("ZIL", QuoteKey.TradeVolumn.Field.TotalVolumn, Cur.KRW)];
            Assert.Equal(400, total.Value_);
            var row = vm.DataList_.Single(r => r.Symbol_ == "ZIL");
            Assert.Equal(300, row.Max_);
            Assert.Equal(100, row.Min_);
        }
    }
}
