using System;
using Newtonsoft.Json.Linq;

namespace BrareFen
{
    /// <summary>
    /// Korbit exchange: the won price feed, and the balance read with the keys in KobitSetting.
    /// </summary>
    public class Kobit : CryptoExchange
    {
        public static readonly string Name = "kobit";

        public Kobit()
            : base()
        {
            DefinedCoinCodes_.Add("BTC");
            DefinedCoinCodes_.Add("ETH");
            DefinedCoinCodes_.Add("LTC");

            KobitSetting_ = (KobitSetting)MainViewModel.SettingManager_.SettingVMDic_[KobitSetting.key];
            KobitPrice_ = new KobitPrice();
            KobitBalance_ = new KobitBalance(KobitSetting_);
        }
        public KobitPrice KobitPrice_ { get; set; }
        public KobitBalance KobitBalance_ { get; set; }
        public KobitSetting KobitSetting_ { get; set; }

        /// <summary>
        /// Refreshes price and then balance; each skips itself unless consumed or forced.
        /// </summary>
        public override void data_refresh(bool force = false)
        {
            KobitPrice_.data_refresh(force);
            KobitBalance_.data_refresh(force);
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
                (QuoteKey.Price.KobitPrice.GetKey(coin, QuoteKey.Price.Field.Last, baseCurrency.Type_), baseCurrency);
        }

        public override Quote GetDefaultTradeAmountQuote(string coin, Currency baseCurrency)
        {
            return MainViewModel.DataFeedingManager_.GetSimpleQuote
                (QuoteKey.Price.KobitPrice.GetKey(coin, QuoteKey.Price.Field.TradeAmount, baseCurrency.Type_), baseCurrency);
        }

        /// <summary>
        /// Only price data is exported, nested under "price"; import reads the same shape back.
        /// </summary>
        public override JObject exportdata_json()
        {
            var jobj = new JObject();
            jobj["price"] = KobitPrice_.exportdata_json();
            return jobj;
        }

        public override void importdata_json(JObject jobj)
        {
            KobitPrice_.importdata_json((JObject)jobj["price"]);
        }
    }
}
