/*
 * Wraps a PoloniexPrice: refreshes and exports pass through to it, and timer ticks refresh it
 * without force. It also builds the quotes used to value coins. A coin's last price is chained
 * through CompositeQuote toward KRW. BTC goes from its USDT price through the USD→KRW rate. Other
 * coins go from their BTC price, through that rate, and through BTC's USDT price. Trade-amount
 * quotes come back in USDT or BTC with no rate applied.
 */
using System;
using System.Linq;
using System.Net.Http;

namespace BrareFen
{
    public class Poloniex : CryptoExchange
    {
        public static readonly string Name = "poloniex";

        public Poloniex()
            : base()
        {
            // These codes belong to the exchange. PoloniexPrice fetches the whole ticker whatever
            // they hold.
            this.DefinedCoinCodes_.Add("BTC");
            this.DefinedCoinCodes_.Add("ETH");
            this.DefinedCoinCodes_.Add("LTC");
            this.DefinedCoinCodes_.Add("ADA");
            this.PoloniexPrice_ = new PoloniexPrice();
        }
        public PoloniexPrice PoloniexPrice_ { get; set; }

        public override void data_refresh(bool force = false)
        {
            this.PoloniexPrice_.data_refresh(force);
        }
        public override void timer_tick(object sender, EventArgs e)
        {
            // With force false, PoloniexPrice returns at once unless its isNowConsuming_ is true.
            this.data_refresh(false);
        }

        /// <summary>
        /// The order of quotes passed to CompositeQuote differs by case: BTC gives (BTC/USDT,
        /// USD→KRW), and other coins give (coin/BTC, USD→KRW, BTC/USDT).
        /// </summary>
        public override Quote GetDefaultLastQuote(string coin, Currency baseCurrency)
        {
            var usdt = MainViewModel.CurrencyManager_.CurrencyDic_["USDT"];
            var btc = MainViewModel.CurrencyManager_.CurrencyDic_["BTC"];
            // BTC's USDT price is looked up under the "poloniexprice" source with the Last field.
            var btc_price = MainViewModel.DataFeedingManager_.GetSimpleQuote(QuoteKey.Price.GetKey("poloniexprice", "BTC", QuoteKey.Price.Field.Last, usdt.Type_), usdt);
            var usdt_price = MainViewModel.CurrencyManager_.MainFxRateProvider_.GetFxRateQuote("USD", "KRW");

            if (coin == "BTC")
            {
                return new CompositeQuote(btc_price, usdt_price);
            }
            else
            {
                var coin_price = MainViewModel.DataFeedingManager_.GetSimpleQuote(QuoteKey.Price.PoloniexPrice.GetKey(coin, QuoteKey.Price.Field.Last, btc.Type_), btc);
                return new CompositeQuote(coin_price, usdt_price, btc_price);
            }

        }

        /// <summary>
        /// BTC's amount is read in USDT and every other coin's in BTC. No currency conversion is
        /// applied here.
        /// </summary>
        public override Quote GetDefaultTradeAmountQuote(string coin, Currency baseCurrency)
        {
            var usdt = MainViewModel.CurrencyManager_.CurrencyDic_["USDT"];
            var btc = MainViewModel.CurrencyManager_.CurrencyDic_["BTC"];

            if (coin == "BTC")
            {
                return MainViewModel.DataFeedingManager_.GetSimpleQuote(QuoteKey.Price.PoloniexPrice.GetKey(coin, QuoteKey.Price.Field.TradeAmount, usdt.Type_), usdt);
            }
            else
            {
                var trade_amount_price = MainViewModel.DataFeedingManager_.GetSimpleQuote(QuoteKey.Price.PoloniexPrice.GetKey(coin, QuoteKey.Price.Field.TradeAmount, btc.Type_), btc);
                return trade_amount_price;
            }

        }

        public override Newtonsoft.Json.Linq.JObject exportdata_json()
        {
            Newtonsoft.Json.Linq.JObject jobj = new Newtonsoft.Json.Linq.JObject();

            // The price data is nested under a "price" property of the exchange's JSON.
            jobj["price"] = this.PoloniexPrice_.exportdata_json();

            return jobj;
        }

        public override void importdata_json(Newtonsoft.Json.Linq.JObject jobj)
        {
            throw new NotSupportedException();
        }
    }
}
