using System;
using Newtonsoft.Json.Linq;

namespace BrareFen
{
    /// <summary>
    /// CEX.IO exchange: the price feed, whose markets are quoted in USD, BTC, EUR and GBP.
    /// </summary>
    public class CEXIO : CryptoExchange
    {
        public static readonly string Name = "cexio";

        public CEXIO()
            : base()
        {
            DefinedCoinCodes_.Add("BTC");
            DefinedCoinCodes_.Add("ETH");
            DefinedCoinCodes_.Add("LTC");

            CEXIOPrice_ = new CEXIOPrice();
        }
        public CEXIOPrice CEXIOPrice_ { get; set; }

        /// <summary>
        /// The price feed decides itself whether to fetch.
        /// </summary>
        public override void data_refresh(bool force = false)
        {
            CEXIOPrice_.data_refresh(force);
        }

        public override void timer_tick(object sender, EventArgs e)
        {
            data_refresh(false);
        }

        /// <summary>
        /// Every coin has a USD market: its USD last times USD/KRW.
        /// </summary>
        public override Quote GetDefaultLastQuote(string coin, Currency baseCurrency)
        {
            var usd = MainViewModel.CurrencyManager_.CurrencyDic_["USD"];
            var coin_price = MainViewModel.DataFeedingManager_.GetSimpleQuote(QuoteKey.Price.CEXIOPrice.GetKey(coin, QuoteKey.Price.Field.Last, usd.Type_), usd);
            var usd_price = MainViewModel.CurrencyManager_.MainFxRateProvider_.GetFxRateQuote("USD", "KRW");

            return new CompositeQuote(coin_price, usd_price);
        }

        /// <summary>
        /// The amount of the coin's USD market, with no won conversion.
        /// </summary>
        public override Quote GetDefaultTradeAmountQuote(string coin, Currency baseCurrency)
        {
            var usd = MainViewModel.CurrencyManager_.CurrencyDic_["USD"];
            return MainViewModel.DataFeedingManager_.GetSimpleQuote(QuoteKey.Price.CEXIOPrice.GetKey(coin, QuoteKey.Price.Field.TradeAmount, usd.Type_), usd);
        }

        /// <summary>
        /// Only price data is exported, nested under "price"; import reads the same shape back.
        /// </summary>
        public override JObject exportdata_json()
        {
            var jobj = new JObject();
            jobj["price"] = CEXIOPrice_.exportdata_json();
            return jobj;
        }

        public override void importdata_json(JObject jobj)
        {
            CEXIOPrice_.importdata_json((JObject)jobj["price"]);
        }
    }
}
