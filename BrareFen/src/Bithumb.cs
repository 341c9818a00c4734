using System;
using Newtonsoft.Json.Linq;

namespace BrareFen
{
    /// <summary>
    /// Bithumb exchange: the won price feed, and the balance read with the keys in BithumbSetting.
    /// </summary>
    public class Bithumb : CryptoExchange
    {
        public static readonly string Name = "bithumb";

        public Bithumb()
            : base()
        {
            DefinedCoinCodes_.Add("BTC");
            DefinedCoinCodes_.Add("ETH");
            DefinedCoinCodes_.Add("LTC");

            BithumbSetting_ = (BithumbSetting)MainViewModel.SettingManager_.SettingVMDic_[BithumbSetting.key];
            BithumbPrice_ = new BithumbPrice();
            BithumbBalance_ = new BithumbBalance(BithumbSetting_);
        }
        public BithumbPrice BithumbPrice_ { get; set; }
        public BithumbBalance BithumbBalance_ { get; set; }
        public BithumbSetting BithumbSetting_ { get; set; }

        /// <summary>
        /// Refreshes price and then balance; each skips itself unless consumed or forced.
        /// </summary>
        public override void data_refresh(bool force = false)
        {
            BithumbPrice_.data_refresh(force);
            BithumbBalance_.data_refresh(force);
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
                (QuoteKey.Price.BithumbPrice.GetKey(coin, QuoteKey.Price.Field.Last, baseCurrency.Type_), baseCurrency);
        }

        public override Quote GetDefaultTradeAmountQuote(string coin, Currency baseCurrency)
        {
            return MainViewModel.DataFeedingManager_.GetSimpleQuote
                (QuoteKey.Price.BithumbPrice.GetKey(coin, QuoteKey.Price.Field.TradeAmount, baseCurrency.Type_), baseCurrency);
        }

        /// <summary>
        /// Only price data is exported, nested under "price"; import reads the same shape back.
        /// </summary>
        public override JObject exportdata_json()
        {
            var jobj = new JObject();
            jobj["price"] = BithumbPrice_.exportdata_json();
            return jobj;
        }

        public override void importdata_json(JObject jobj)
        {
            BithumbPrice_.importdata_json((JObject)jobj["price"]);
        }
    }
}
