using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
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
    /// Each "&lt;Exchange&gt; Price" pane as the program builds it (ViewModelFactory over the
    /// exchange DataFeedingManager registered): the test hands the price object a reply of the
    /// exchange's shape, refreshes the view model and reads the quotes it wrote into QuoteDic_.
    /// Rates: 1000 KRW, 100 JPY and 0.8 EUR per USD.
    /// </summary>
    public class PriceFeedTests
    {
        public PriceFeedTests()
        {
            ProgramStart.Run();
            Usd("KRW", 1000);
            Usd("JPY", 100);
            Usd("EUR", 0.8);
        }

        static void Usd(string currency, double rate)
        {
            MainViewModel.CurrencyManager_.MainFxRateProvider_.GetFxRateQuote("USD", currency).Value_ = rate;
        }

        static double Q(string owner, string coin, Cur market, Field field)
        {
            return MainViewModel.DataFeedingManager_.QuoteDic_[QuoteKey.Price.GetKey(owner, coin, field, market)].Value_;
        }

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
            new CoinoneFeed { api_url = "no-fetch" }.data_refresh(false);
            new CEXIOFeed { api_url = "no-fetch" }.data_refresh(false);
            new OKEXFeed { api_url_spot = "no-fetch" }.data_refresh(false);
            new HuobiFeed { coin_api_url = "no-fetch" }.data_refresh(false);
            new CoinExFeed { api_url = "no-fetch" }.data_refresh(false);

            foreach (var client in new[] { CoinoneFeed.Client_, CEXIOFeed.Client_, OKEXFeed.Client_, HuobiFeed.Client_, CoinExFeed.Client_ })
                client.Timeout = client.Timeout;
        }

        [Fact]
        public void UpbitPaneFilesEachCodeUnderItsMarket()
        {
            var vm = Pane<UpbitPriceViewModel>("Upbit Price");
            vm.UpbitPrice_.CoinPriceList_ = JsonConvert.DeserializeObject<List<UpbitPrice.CoinPrice_Json>>(
                "[{'code':'CRIX.UPBIT.KRW-BTC','tradePrice':80000000,'signedChangePrice':-2000000,'signedChangeRate':-0.025," +
                "  'accTradeVolume24h':1500.5,'accTradePrice24h':120040000000}," +
                " {'code':'CRIX.UPBIT.BTC-ETH','tradePrice':0.05,'accTradeVolume24h':100}]");
            vm.data_refresh();

            Assert.Equal(80000000, Q("upbitprice", "BTC", Cur.KRW, Field.Last));
            Assert.Equal(-2000000, Q("upbitprice", "BTC", Cur.KRW, Field.ChangePrice));
            Assert.Equal(-0.025, Q("upbitprice", "BTC", Cur.KRW, Field.Change));
            Assert.Equal(1500.5, Q("upbitprice", "BTC", Cur.KRW, Field.TradeAmount));
            Assert.Equal(120040000000, Q("upbitprice", "BTC", Cur.KRW, Field.TradeAmountPrice));
            Assert.Equal(0.05, Q("upbitprice", "ETH", Cur.BTC, Field.Last));
        }

        /// <summary>
        /// An HTTP server on this machine stands in for Upbit's two addresses: the master list
        /// of n codes, and the prices of the codes each request names, which it records.
        /// </summary>
        [Theory]
        [InlineData(50)]
        [InlineData(200)]
        [InlineData(400)]
        public async Task UpbitRequestsEveryCodeInBatchesOf90(int n)
        {
            var codes = Enumerable.Range(0, n).Select(i => "CRIX.UPBIT.KRW-C" + i).ToList();
            var batches = new List<string[]>();
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var address = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
            probe.Stop();
            var server = new HttpListener();
            server.Prefixes.Add(address);
            server.Start();
            _ = Task.Run(async () =>
            {
                while (true)
                {
                    var context = await server.GetContextAsync();
                    var asked = context.Request.QueryString["codes"];
                    object reply = codes.Select(c => new { code = c, exchange = "UPBIT" });
                    if (asked != null)
                    {
                        batches.Add(asked.Split(','));
                        reply = asked.Split(',').Select(c => new { code = c, tradePrice = 1.0 });
                    }
                    var body = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(reply));
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                }
            });
            try
            {
                var price = new UpbitPrice { coinlist_url = address + "crix_master", api_url = address + "recent?codes=" };
                var refreshed = new TaskCompletionSource<bool>();
                price.DataRefreshed += (s, e) => refreshed.TrySetResult(true);
                price.data_refresh(true);

                Assert.Same(refreshed.Task, await Task.WhenAny(refreshed.Task, Task.Delay(10000)));
                Assert.Equal(codes, price.CoinPriceList_.Select(c => c.code));
                Assert.Equal((n + 89) / 90, batches.Count);
                Assert.All(batches, b => Assert.InRange(b.Length, 1, 90));
            }
            finally
            {
                server.Close();
            }
        }

        [Fact]
        public void CEXIOPaneConvertsTheUSDMarketToWon()
        {
            var vm = Pane<CEXIOPriceViewModel>("CEXIO Price");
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
            var coinbene = (CoinBene)MainViewModel.DataFeedingManager_.CryptoExchanges_["coinbene"];
            coinbene.CoinBenePrice_.importdata_json(JObject.Parse("{'USDT':{'code':'200','data':[{'s':'BTCUSDT','n':'20000'}]}}"));

            Assert.Equal("20000", (string)coinbene.exportdata_json()["price"]["USDT"]["data"][0]["n"]);
        }

        [Fact]
        public void HitBTCPaneConvertsEachMarketToWon()
        {
            var vm = Pane<HitBTCPriceViewModel>("HitBTC Price");
            vm.HitBTCPrice_.importdata_json(JObject.Parse(
                "{'BTCUSD':{'last':'20000','volume':'300'},'ETHBTC':{'last':'0.05','volume':'100'}}"));
            vm.data_refresh();

            Assert.Equal(20000, Q("hitbtcprice", "BTC", Cur.USD, Field.Last));
            Assert.Equal(300, Q("hitbtcprice", "BTC", Cur.USD, Field.TradeAmount));
            Assert.Equal(20000000, Q("hitbtcprice", "BTC", Cur.USD, Field.Conversion));
            Assert.Equal(1000000, Q("hitbtcprice", "ETH", Cur.BTC, Field.Conversion), 6);
            Assert.Equal(100000000, Q("hitbtcprice", "ETH", Cur.BTC, Field.TradeAmountPrice), 6);
        }

        [Fact]
        public void LBankPaneWritesTickerChangeAndWonValue()
        {
            var vm = Pane<LBankPriceViewModel>("LBank Price");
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
            vm.KrakenPrice_.MasterData_ = JsonConvert.DeserializeObject<KrakenPrice.CoinMaster_Json>(
                "{'error':[],'result':{'XXBTZUSD':{'altname':'XBTUSD'},'XETHXXBT':{'altname':'ETHXBT'}}}");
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
    }
}
