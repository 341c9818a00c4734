/*
 * Adapts the LBank ticker source to the CryptoExchange interface. Refreshes are passed to the
 * owned LBankPrice, and timer ticks use an unforced refresh, which LBankPrice runs only while it
 * is consuming. The default quotes price BTC against USDT and other coins against BTC. Last-price
 * quotes also fold in the USD to KRW rate.
 */
using Newtonsoft.Json.Linq;
using System;

namespace BrareFen
{
    public class LBank : CryptoExchange
    {
        public static readonly string Name = "LBank";
        public LBank()
        {
            LBankPrice_ = new LBankPrice();
        }
        public LBankPrice LBankPrice_ { get; set; }

        public override void data_refresh(bool force = false)
        {
            LBankPrice_.data_refresh(force);
        }
        public override void timer_tick(object sender, EventArgs e)
        {
            data_refresh();
        }

        /// <summary>
        /// BTC gets its USDT price combined with the USD to KRW rate; any other coin gets its BTC
        /// price combined with that rate and the BTC/USDT price.
        /// </summary>
        public override Quote GetDefaultLastQuote(string coin, Currency baseCurrency)
        {
            Currency USDTbaseCurrency = MainViewModel.CurrencyManager_.CurrencyDic_["USDT"];
            Currency BTCCurrency = MainViewModel.CurrencyManager_.CurrencyDic_["BTC"];
             Quote BTCLastQuote = MainViewModel.DataFeedingManager_.GetSimpleQuote(QuoteKey.Price.GetKey("LBankprice", "BTC", QuoteKey.Price.Field.Last, USDTbaseCurrency.Type_), USDTbaseCurrency);
            Quote ConversionRate = MainViewModel.CurrencyManager_.MainFxRateProvider_.GetFxRateQuote("USD", "KRW");

            if (coin == "BTC")
            {
                return new CompositeQuote(BTCLastQuote, ConversionRate);
            }

            Quote customCoinBTCLastQuote = MainViewModel.DataFeedingManager_.GetSimpleQuote(QuoteKey.Price.LBankPrice.GetKey(coin, QuoteKey.Price.Field.Last, BTCCurrency.Type_), BTCCurrency);
            CompositeQuote lastQuote = new CompositeQuote(customCoinBTCLastQuote, ConversionRate, BTCLastQuote);
            return lastQuote;
        }

        /// <summary>
        /// Volume quote for the same pairs as GetDefaultLastQuote: BTC against USDT and other coins
        /// against BTC, with no KRW rate.
        /// </summary>
        public override Quote GetDefaultTradeAmountQuote(string coin, Currency baseCurrency)
        {
            Currency USDTbaseCurrency = MainViewModel.CurrencyManager_.CurrencyDic_["USDT"];
            Currency BTCCurrency = MainViewModel.CurrencyManager_.CurrencyDic_["BTC"];

            if (coin == "BTC")
            {
                return MainViewModel.DataFeedingManager_.GetSimpleQuote(QuoteKey.Price.LBankPrice.GetKey(coin, QuoteKey.Price.Field.TradeAmount, USDTbaseCurrency.Type_), USDTbaseCurrency);
            }
            Quote customCoinBTCTradeAmountQuote = MainViewModel.DataFeedingManager_.GetSimpleQuote(QuoteKey.Price.LBankPrice.GetKey(coin, QuoteKey.Price.Field.TradeAmount, BTCCurrency.Type_), BTCCurrency);
            return customCoinBTCTradeAmountQuote;
        }


        /// <summary>
        /// Nests the price source's export under the price key.
        /// </summary>
        public override JObject exportdata_json()
        {
            JObject jobj = new JObject();
            jobj["price"] = LBankPrice_.exportdata_json();
            return jobj;
        }

        public override void importdata_json(JObject jobj)
        {
            throw new NotImplementedException();
        }
    }
}
