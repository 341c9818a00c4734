using System;
using Newtonsoft.Json.Linq;

namespace BrareFen
{
    /// <summary>
    /// Upbit exchange: the price feed only.
    /// </summary>
    public class Upbit : CryptoExchange
    {
        public static readonly string Name = "upbit";

        public Upbit()
            : base()
        {
            DefinedCoinCodes_.Add("BTC");
            DefinedCoinCodes_.Add("ETH");
            DefinedCoinCodes_.Add("LTC");

            UpbitPrice_ = new UpbitPrice();
        }
        public UpbitPrice UpbitPrice_ { get; set; }

        /// <summary>
        /// The price feed skips itself unless consumed or forced.
        /// </summary>
        public override void data_refresh(bool force = false)
        {
            UpbitPrice_.data_refresh(force);
        }

        public override void timer_tick(object sender, EventArgs e)
        {
            data_refresh(false);
        }

        /// <summary>
        /// Prices are in won, so the quote is the coin's won price as the price feed stores it.
        /// </summary>
        public override Quote GetDefaultLastQuote(string coin, Currency baseCurrency)
        {
            return MainViewModel.DataFeedingManager_.GetSimpleQuote
                (QuoteKey.Price.UpbitPrice.GetKey(coin, QuoteKey.Price.Field.Last, baseCurrency.Type_), baseCurrency);
        }

        public override Quote GetDefaultTradeAmountQuote(string coin, Currency baseCurrency)
        {
            return MainViewModel.DataFeedingManager_.GetSimpleQuote
                (QuoteKey.Price.UpbitPrice.GetKey(coin, QuoteKey.Price.Field.TradeAmount, baseCurrency.Type_), baseCurrency);
        }

        /// <summary>
        /// Only price data is exported, nested under "price"; import reads the same shape back.
        /// </summary>
        public override JObject exportdata_json()
        {
            var jobj = new JObject();
            jobj["price"] = UpbitPrice_.exportdata_json();
            return jobj;
        }

        public override void importdata_json(JObject jobj)
        {
            UpbitPrice_.importdata_json((JObject)jobj["price"]);
        }
    }
}
