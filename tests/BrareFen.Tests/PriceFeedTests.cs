using System.Collections.Generic;
using System.Net.Http;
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
