/*
 * Represents the CoinEx exchange by owning a CoinExPrice, forwarding refreshes to it and building
 * the default quotes read for a coin. Timer ticks refresh without force, so CoinExPrice only
 * fetches while its data is being consumed. Last-price quotes are composites that pair the coin's
 * CoinEx price with the USD-to-KRW rate.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Security.Cryptography;

namespace BrareFen
{
    public class CoinEx : CryptoExchange
    {
        public static readonly string Name = "CoinEx";
        public CoinEx() : base()
        {
            CoinExPrice_ = new CoinExPrice();
        }
        public CoinExPrice CoinExPrice_ { get; set; }

        public override void data_refresh(bool force = false)
        {
            CoinExPrice_.data_refresh(force);
        }
        public override void timer_tick(object sender, System.EventArgs e)
        {
            data_refresh();
        }

        public override Quote GetDefaultLastQuote(string coin, Currency baseCurrency)
        {
            Currency usdt = MainViewModel.CurrencyManager_.CurrencyDic_["USDT"];
            Currency btc = MainViewModel.CurrencyManager_.CurrencyDic_["BTC"];
            // Despite its name, this quote is the BTC last price keyed in USDT; the KRW step comes
            // from convertToKRW.
            Quote btcPriceKRW = MainViewModel.DataFeedingManager_.GetSimpleQuote(QuoteKey.Price.GetKey("coinexprice", "BTC", QuoteKey.Price.Field.Last, usdt.Type_), usdt);
            Quote convertToKRW = MainViewModel.CurrencyManager_.MainFxRateProvider_.GetFxRateQuote("USD", "KRW");

            if (coin == "BTC")
            {
                return new CompositeQuote(btcPriceKRW, convertToKRW);
            }
            else
            {
                // Other coins are keyed in BTC, so the composite carries the BTC-in-USDT quote as
                // a third part after the coin's BTC price and the FX rate.
                Quote BTCQuote = MainViewModel.DataFeedingManager_.GetSimpleQuote(QuoteKey.Price.CoinExPrice.GetKey(coin, QuoteKey.Price.Field.Last, btc.Type_), btc);
                CompositeQuote coincoinquote = new CompositeQuote(BTCQuote, convertToKRW, btcPriceKRW);

                return coincoinquote;
            }
        }

        public override Quote GetDefaultTradeAmountQuote(string coin, Currency baseCurrency)
        {
            Currency usdt = MainViewModel.CurrencyManager_.CurrencyDic_["USDT"];
            Currency btc = MainViewModel.CurrencyManager_.CurrencyDic_["BTC"];

            // Trade amount is keyed in USDT for BTC and in BTC for any other coin, matching the
            // markets used for the last price.
            if (coin == "BTC")
            {
                return MainViewModel.DataFeedingManager_.GetSimpleQuote(QuoteKey.Price.CoinExPrice.GetKey(coin, QuoteKey.Price.Field.TradeAmount, usdt.Type_), usdt);
            }
            else
            {
                return MainViewModel.DataFeedingManager_.GetSimpleQuote(QuoteKey.Price.CoinExPrice.GetKey(coin, QuoteKey.Price.Field.TradeAmount, btc.Type_), btc);
            }
        }
        public override JObject exportdata_json()
        {
            // The price export is nested under "price".
            JObject jobj = new JObject();
            jobj["price"] = CoinExPrice_.exportdata_json();
                        
            return jobj;
        }

        public override void importdata_json(JObject jobj)
        {
            throw new NotImplementedException();
        }
    }
}
