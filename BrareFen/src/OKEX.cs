/*
 * Wraps a single price feed for this exchange and turns its stored quotes into the default quotes
 * the rest of the app reads. Refresh, timer ticks and JSON export and import all pass straight to
 * the OKEXPrice instance made in the constructor. The two quote getters build quote keys and fetch
 * them from the shared data-feeding manager.
 */
using System;
using System.Linq;

namespace BrareFen
{
    public class OKEX : CryptoExchange
    {
        public static readonly string Name = "OKEX";


        public OKEX()
        {
            OKEXPrice_ = new OKEXPrice();
        }

        public OKEXPrice OKEXPrice_ { get; set; }
        public override void data_refresh(bool force = false) => OKEXPrice_.data_refresh(force);
        /// <summary>
        /// Timer ticks always refresh with force off, unlike callers of data_refresh, which may
        /// pass true.
        /// </summary>
        public override void timer_tick(object sender, EventArgs e) => data_refresh(false);
        public override Quote GetDefaultLastQuote(string coin, Currency baseCurrency)
        {
            var usdt = MainViewModel.CurrencyManager_.CurrencyDic_["USDT"];
            var btc = MainViewModel.CurrencyManager_.CurrencyDic_["BTC"];

            var btcPrice = MainViewModel.DataFeedingManager_.GetSimpleQuote(QuoteKey.Price.GetKey("OKEXprice", "BTC", QuoteKey.Price.Field.Last, usdt.Type_), usdt);

            var fxRate = MainViewModel.CurrencyManager_.MainFxRateProvider_.GetFxRateQuote("USD", "KRW");

            // BTC is quoted in USDT on this feed, so its KRW figure combines only the BTC price
            // and the USD-to-KRW rate. Other coins are quoted in BTC and also need the BTC price
            // as a bridge.
            if (coin == "BTC")
            {
                return new CompositeQuote(btcPrice, fxRate);
            }
            else
            {
                var coinPrice = MainViewModel.DataFeedingManager_.GetSimpleQuote(QuoteKey.Price.OKEXPrice.GetKey(coin, QuoteKey.Price.Field.Last, btc.Type_),btc);
                var composite = new CompositeQuote(coinPrice, fxRate, btcPrice);
                return composite;
            }

        }

        public override Quote GetDefaultTradeAmountQuote(string coin, Currency baseCurrency)
        {
            var usdt = MainViewModel.CurrencyManager_.CurrencyDic_["USDT"];
            var btc = MainViewModel.CurrencyManager_.CurrencyDic_["BTC"];

            // Trade amounts are not converted. BTC's comes from the USDT market and any other
            // coin's from its BTC market.
            if (coin == "BTC")
            {
                return MainViewModel.DataFeedingManager_.GetSimpleQuote(QuoteKey.Price.OKEXPrice.GetKey(coin, QuoteKey.Price.Field.TradeAmount, usdt.Type_), usdt);
            }
            else
            {
                var coinPrice = MainViewModel.DataFeedingManager_.GetSimpleQuote(QuoteKey.Price.OKEXPrice.GetKey(coin, QuoteKey.Price.Field.TradeAmount, btc.Type_), btc);
                return coinPrice;
            }
        }

        public override Newtonsoft.Json.Linq.JObject exportdata_json()
        {
            Newtonsoft.Json.Linq.JObject jobj = new Newtonsoft.Json.Linq.JObject();
            jobj["price"] = OKEXPrice_.exportdata_json();
            return jobj;
        }

        /// <summary>
        /// Reads back the object written by exportdata_json, nested under the same "price" key.
        /// </summary>
        public override void importdata_json(Newtonsoft.Json.Linq.JObject jobj) => OKEXPrice_.importdata_json((Newtonsoft.Json.Linq.JObject)jobj["price"]);
    }
}
