/*
 * An exchange wrapper that owns one KrakenPrice feed and forwards refresh and export calls to it.
 * It also builds default quotes for the rest of the program: a KRW last price composed from
 * coin/BTC, BTC/USD and USD/KRW quotes, and a trade-amount quote in BTC, or in USDT for BTC
 * itself.
 */
using System;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BrareFen
{
    public class Kraken : CryptoExchange
    {
        public static readonly string Name = "Kraken";
        public Kraken() 
        {
            KrakenPrice_ = new KrakenPrice();
        }

        public KrakenPrice KrakenPrice_ { get; set; }

        public override void data_refresh(bool force = false)
        {
            KrakenPrice_.data_refresh(force);
        }

        public override void timer_tick(System.Object sender, EventArgs e)
        {          
            // force is passed as false, so a timer tick fetches only while the feed reports that
            // it is being consumed.
            data_refresh();
        }

        /// <summary>
        /// The quote chosen depends only on coin. BTC needs just BTC/USD and USD/KRW, while any
        /// other coin adds its BTC-quoted last price. CompositeQuote combines the parts.
        /// </summary>
        public override Quote GetDefaultLastQuote(string coin, Currency baseCurrency)
        {
            Currency usd = MainViewModel.CurrencyManager_.CurrencyDic_["USD"];
            Currency btc = MainViewModel.CurrencyManager_.CurrencyDic_["BTC"];

            // BTC/USD is keyed through the generic GetKey with the feed name, while the per-coin
            // keys below use the KrakenPrice helper.
            Quote btc_usd = MainViewModel.DataFeedingManager_.GetSimpleQuote(
                QuoteKey.Price.GetKey("Krakenprice", "BTC", QuoteKey.Price.Field.Last, usd.Type_), usd);

            Quote usd_krw = MainViewModel.CurrencyManager_.MainFxRateProvider_.GetFxRateQuote("USD", "KRW");

            if(coin == "BTC")
            {
                return new CompositeQuote(btc_usd, usd_krw);
            }

            Quote coin_btc = MainViewModel.DataFeedingManager_.GetSimpleQuote(QuoteKey.Price.KrakenPrice.GetKey(coin, QuoteKey.Price.Field.Last, btc.Type_), btc);

            CompositeQuote compositeQuote = new CompositeQuote(coin_btc, usd_krw, btc_usd);

            return compositeQuote;
        }

        /// <summary>
        /// No currency conversion happens on this route, so the amount stays in the key's quote
        /// currency: USDT for BTC and BTC for every other coin.
        /// </summary>
        public override Quote GetDefaultTradeAmountQuote(string coin, Currency baseCurrency)
        {
            Currency usdt = MainViewModel.CurrencyManager_.CurrencyDic_["USDT"];
            Currency btc = MainViewModel.CurrencyManager_.CurrencyDic_["BTC"];

            if (coin == "BTC")
            {
                return MainViewModel.DataFeedingManager_.GetSimpleQuote(QuoteKey.Price.KrakenPrice.GetKey(coin, QuoteKey.Price.Field.TradeAmount, usdt.Type_), usdt);           
            }

            Quote coin_btc = MainViewModel.DataFeedingManager_.GetSimpleQuote(
                QuoteKey.Price.KrakenPrice.GetKey(coin, QuoteKey.Price.Field.TradeAmount, btc.Type_), btc);

            return coin_btc;
        }

        public override JObject exportdata_json()
        {
            JObject ret = new JObject();
            // The feed's JSON is nested under "price", and nothing else is written.
            ret["price"] = KrakenPrice_.exportdata_json();
            return ret;
        }

        public override void importdata_json(JObject jobj)
        {
        }
    }
}
