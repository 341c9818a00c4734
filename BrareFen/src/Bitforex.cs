/*
 * Bitforex exchange adapter that hands refreshing and export to one BitforexPrice instance. It
 * also builds quotes that combine Bitforex prices with the main USD-to-KRW FX rate. A timer tick
 * asks for a non-forced refresh, which BitforexPrice skips unless it is currently being consumed.
 * Import is not supported and throws.
 */
using System;
using System.Linq;

namespace BrareFen
{
    public class Bitforex : CryptoExchange 
    {
        public BitforexPrice BitforexPrice_ { get; set; }
        public Bitforex() : base()
        {
            BitforexPrice_ = new BitforexPrice();
        }
        public static readonly string Name = "Bitforex";
        public override void data_refresh(bool force = false)
        {
            BitforexPrice_.data_refresh(force);
        }

        public override void timer_tick(object sender, EventArgs e)
        {
            data_refresh();
        }

        public override Quote GetDefaultLastQuote(string coin, Currency baseCurrency)
        {
            Currency usdt = MainViewModel.CurrencyManager_.CurrencyDic_["USDT"];
            Currency btc = MainViewModel.CurrencyManager_.CurrencyDic_["BTC"];

            // BTC's last price in USDT, which both branches below use.
            var usdt_btc_last = MainViewModel.DataFeedingManager_.GetSimpleQuote(QuoteKey.Price.GetKey("bitforexprice", "BTC", QuoteKey.Price.Field.Last, usdt.Type_), usdt);
            Quote krw_usd = MainViewModel.CurrencyManager_.MainFxRateProvider_.GetFxRateQuote("USD", "KRW");
            // BTC trades directly against USDT, so two legs are enough: the BTC/USDT price and the
            // FX rate.
            if (coin == "BTC")
            {
                return new CompositeQuote(usdt_btc_last, krw_usd);
            }
            // Other coins are read from their BTC market, so their quote adds a third leg through
            // BTC/USDT.
            var base_now = MainViewModel.DataFeedingManager_.GetSimpleQuote(QuoteKey.Price.BitforexPrice.GetKey(coin, QuoteKey.Price.Field.Last, btc.Type_), btc);

            var composite = new CompositeQuote(base_now, krw_usd, usdt_btc_last);
            return composite;
        }
        public override Quote GetDefaultTradeAmountQuote(string coin, Currency baseCurrency)
        {
            Currency usdt = MainViewModel.CurrencyManager_.CurrencyDic_["USDT"];
            Currency btc = MainViewModel.CurrencyManager_.CurrencyDic_["BTC"];
            // Trade amount is read from the coin's own market, USDT for BTC and BTC for every
            // other coin, with no FX leg.
            if (coin == "BTC")
            {
                return MainViewModel.DataFeedingManager_.GetSimpleQuote(QuoteKey.Price.BitforexPrice.GetKey(coin, QuoteKey.Price.Field.TradeAmount,usdt.Type_), usdt);
            }
            var ret_now = MainViewModel.DataFeedingManager_.GetSimpleQuote(QuoteKey.Price.BitforexPrice.GetKey(coin, QuoteKey.Price.Field.TradeAmount,btc.Type_), btc);

            return ret_now;
        }

        public override Newtonsoft.Json.Linq.JObject exportdata_json()
        {
            Newtonsoft.Json.Linq.JObject ret = new Newtonsoft.Json.Linq.JObject();

            // The price snapshot is nested under "price", so an importer has to read that key.
            ret["price"] = BitforexPrice_.exportdata_json();
            return ret;
        }
        public override void importdata_json(Newtonsoft.Json.Linq.JObject jobj)
        {
            throw new NotImplementedException();
        }
    }
}
