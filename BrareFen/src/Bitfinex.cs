/*
 * Wraps one exchange's price feed and derives quotes for the coins it lists. A timer tick or an
 * explicit refresh is passed on to the owned BitfinexPrice, which fetches tickers over HTTP. The
 * quote methods do not read that object; they ask the shared DataFeedingManager_ and
 * CurrencyManager_ for quotes keyed by coin, field and currency. Export nests the price object's
 * JSON under "price".
 */
using Newtonsoft.Json.Linq;
using System;
using System.Linq;
using System.Net.Http;
using System.Windows.Controls;

namespace BrareFen
{
    public class Bitfinex : CryptoExchange
    {
        public static readonly string Name = "bitfinex";

        public Bitfinex()
        {
            DefinedCoinCodes_.Add("BTC");
            DefinedCoinCodes_.Add("ETH");
            DefinedCoinCodes_.Add("LTC");

            BitfinexPrice_ = new BitfinexPrice();
        }

        public BitfinexPrice BitfinexPrice_ { get; set; }

        public override void data_refresh(bool force = false)
        {
            // only query service when the view is selected
            BitfinexPrice_.data_refresh(force);
        }

        public override void timer_tick(object sender, EventArgs e)
        {
            // No force flag is passed, so a tick only triggers a fetch while the price object is
            // marked as being consumed.
            data_refresh();
        }

        public override Quote GetDefaultLastQuote(string coin, Currency baseCurrency)
        {
            var usd_currency = MainViewModel.CurrencyManager_.CurrencyDic_["USD"];
            var btc_currency = MainViewModel.CurrencyManager_.CurrencyDic_["BTC"];
            var USD_BTC = MainViewModel.DataFeedingManager_.GetSimpleQuote(
                                QuoteKey.Price.GetKey("bitfinexprice", "BTC", QuoteKey.Price.Field.Last, usd_currency.Type_), usd_currency);
            var KRW_USD = MainViewModel.CurrencyManager_.MainFxRateProvider_.GetFxRateQuote("USD", "KRW");

            // BTC is quoted in USD and paired with the USD-to-KRW rate. Every other coin is quoted
            // in BTC and combined with both the BTC price in USD and the USD-to-KRW rate, which
            // takes it from BTC to USD to KRW.
            if (coin == "BTC")
            {
                return new CompositeQuote(USD_BTC, KRW_USD);
            }
            var side_btc = MainViewModel.DataFeedingManager_.GetSimpleQuote(
                                QuoteKey.Price.BitfinexPrice.GetKey(coin, QuoteKey.Price.Field.Last, btc_currency.Type_), btc_currency);
            var side_krw = new CompositeQuote(side_btc, KRW_USD, USD_BTC);
            return side_krw;
        }

        public override Quote GetDefaultTradeAmountQuote(string coin, Currency baseCurrency)
        {
            var usd_currency = MainViewModel.CurrencyManager_.CurrencyDic_["USD"];
            var btc_currency = MainViewModel.CurrencyManager_.CurrencyDic_["BTC"];
            // Trade amount is keyed in USD for BTC and in BTC for every other coin, with no KRW
            // conversion.
            if (coin == "BTC")
            {
                return MainViewModel.DataFeedingManager_.GetSimpleQuote(
                                        QuoteKey.Price.BitfinexPrice.GetKey(coin, QuoteKey.Price.Field.TradeAmount, usd_currency.Type_), usd_currency);
            }
            var side_btc = MainViewModel.DataFeedingManager_.GetSimpleQuote(
                                    QuoteKey.Price.BitfinexPrice.GetKey(coin, QuoteKey.Price.Field.TradeAmount, btc_currency.Type_), btc_currency);
            return side_btc;
        }

        public override JObject exportdata_json()
        {
            var jobj = new JObject();
            jobj["price"] = BitfinexPrice_.exportdata_json();
            return jobj;
        }

        public override void importdata_json(JObject jobj)
        {
        }
    }
}
