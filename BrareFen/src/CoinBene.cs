/*
 * Wraps CoinBenePrice as an exchange. Refresh requests and timer ticks are forwarded to it, and
 * export nests its data under "price". The two default-quote methods assemble quotes from its feed
 * plus the FX provider.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Linq;
using System.Net.Http;

namespace BrareFen
{
    public class CoinBene : CryptoExchange
    {
        public CoinBene()
        {

            this.CoinBenePrice_ = new CoinBenePrice();
        }

        public static readonly string Name = "CoinBene";

        public CoinBenePrice CoinBenePrice_ { get; set; }

        public override void data_refresh(bool force = false)
        {
            this.CoinBenePrice_.data_refresh(force);
        }

        /// <summary>
        /// Ticks call without force, so the price object only fetches while it is consuming.
        /// </summary>
        public override void timer_tick(System.Object sender, EventArgs e)
        {
            this.data_refresh();
        }

        /// <summary>
        /// BTC is priced from its USDT market and the USD to KRW rate. Any other coin chains its
        /// BTC-market price, the same rate and the BTC/USDT price, with the USDT market used as the
        /// USD price.
        /// </summary>
        public override Quote GetDefaultLastQuote(string coin, Currency baseCurrency)
        {
            Currency USDTMIC = MainViewModel.CurrencyManager_.CurrencyDic_["USDT"];
            Currency BTC = MainViewModel.CurrencyManager_.CurrencyDic_["BTC"];


            Quote ThisUSDKRW = MainViewModel.DataFeedingManager_.GetSimpleQuote(
                            QuoteKey.Price.GetKey("coinbeneprice", "BTC", QuoteKey.Price.Field.Last, USDTMIC.Type_), USDTMIC);


            Quote ConversionQuote = MainViewModel.CurrencyManager_.MainFxRateProvider_.GetFxRateQuote("USD", "KRW");

            if (coin == "BTC")
            {
                CompositeQuote q1 = new CompositeQuote(ThisUSDKRW, ConversionQuote);
                return q1;
            }

            Quote ThisBTCQuote = MainViewModel.DataFeedingManager_.GetSimpleQuote(
                            QuoteKey.Price.CoinBenePrice.GetKey(coin, QuoteKey.Price.Field.Last, BTC.Type_), BTC);


            CompositeQuote q = new CompositeQuote(ThisBTCQuote, ConversionQuote, ThisUSDKRW);

            return q;
        }

        /// <summary>
        /// Volume is returned without conversion: BTC's from its USDT market, every other coin's
        /// from its BTC market.
        /// </summary>
        public override Quote GetDefaultTradeAmountQuote(string coin, Currency baseCurrency)
        {
            Currency ThisBaseCurrency = MainViewModel.CurrencyManager_.CurrencyDic_["USDT"];
            Currency BTC = MainViewModel.CurrencyManager_.CurrencyDic_["BTC"];

            if (coin == "BTC")
            {
                return MainViewModel.DataFeedingManager_.GetSimpleQuote(
                            QuoteKey.Price.CoinBenePrice.GetKey(coin, QuoteKey.Price.Field.TradeAmount, ThisBaseCurrency.Type_), ThisBaseCurrency);
            }

            Quote BTCQuote = MainViewModel.DataFeedingManager_.GetSimpleQuote(
                            QuoteKey.Price.CoinBenePrice.GetKey(coin, QuoteKey.Price.Field.TradeAmount, BTC.Type_), BTC);


            return BTCQuote;
        }

        public override JObject exportdata_json()
        {
            var v = new JObject();

            // Only the price data is exported, under the key "price".
            v["price"] = this.CoinBenePrice_.exportdata_json();

            return v;
        }

        public override void importdata_json(JObject jobj)
        {
        }
    }
}
