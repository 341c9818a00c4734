/*
 * Represents the bitflyer exchange. It registers the coins it handles, passes periodic refreshes
 * to its price component, and builds the default last-price and trade-amount quotes for a coin.
 * Quotes come from the shared data-feeding and currency managers, and the JPY and BTC currencies
 * are looked up in the currency dictionary on every call. Only the price data is exported to JSON.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Data;

namespace BrareFen
{
    public class Bitflyer : CryptoExchange
    {
        public static readonly string Name = "bitflyer";
        public BitflyerPrice BitflyerPrice_ { get; set; }
        public BitflyerBalance BitflyerBalance_ { get; set; }
        public BitflyerSetting BitflyerSetting_ { get; set; }

        /// <summary>
        /// Only the price component is created here, so the balance and setting properties stay
        /// null until something else assigns them.
        /// </summary>
        public Bitflyer()
        {
            this.DefinedCoinCodes_.Add("BTC");
            this.DefinedCoinCodes_.Add("ETH");
            this.DefinedCoinCodes_.Add("LTC");

            BitflyerPrice_ = new BitflyerPrice();
        }


        public override void data_refresh(bool force = false)
        {
            this.BitflyerPrice_.data_refresh(force);
        }

        public override void timer_tick(object sender, EventArgs e)
        {
            data_refresh(false);
        }

        /// <summary>
        /// BTC uses its JPY last quote plus the JPY-to-KRW fx quote. Any other coin chains its
        /// BTC-denominated last quote, the same fx quote and the BTC/JPY quote, so an ETH price
        /// needs ETH/BTC, BTC/JPY and JPY/KRW.
        /// </summary>
        public override Quote GetDefaultLastQuote(string coin, Currency baseCurrency)
        {
            var jpyCurrency = MainViewModel.CurrencyManager_.CurrencyDic_["JPY"];
            var btcCurrency = MainViewModel.CurrencyManager_.CurrencyDic_["BTC"];

            var HoubiBTCJPYQuote_ = MainViewModel.DataFeedingManager_.GetSimpleQuote(QuoteKey.Price.GetKey("bitflyerprice", "BTC", QuoteKey.Price.Field.Last, jpyCurrency.Type_), jpyCurrency);
            var FxJPYRateQuote_ = MainViewModel.CurrencyManager_.MainFxRateProvider_.GetFxRateQuote("JPY", "KRW");

            if(coin== "BTC")
            return new CompositeQuote(HoubiBTCJPYQuote_, FxJPYRateQuote_);

            var HoubiCoinBTCQuote_ = MainViewModel.DataFeedingManager_.GetSimpleQuote(QuoteKey.Price.BitflyerPrice.GetKey(coin, QuoteKey.Price.Field.Last, btcCurrency.Type_), btcCurrency);
            return new CompositeQuote(HoubiCoinBTCQuote_, FxJPYRateQuote_, HoubiBTCJPYQuote_);
        }


        /// <summary>
        /// Unlike the last price, the trade amount is not chained through fx: BTC's figure stays in
        /// JPY and every other coin's stays in BTC.
        /// </summary>
        public override Quote GetDefaultTradeAmountQuote(string coin, Currency baseCurrency)
        {
            var jpyCurrency = MainViewModel.CurrencyManager_.CurrencyDic_["JPY"];
            var btcCurrency = MainViewModel.CurrencyManager_.CurrencyDic_["BTC"];

            if (coin == "BTC")
                return MainViewModel.DataFeedingManager_.GetSimpleQuote(QuoteKey.Price.BitflyerPrice.GetKey(coin, QuoteKey.Price.Field.TradeAmount, jpyCurrency.Type_), jpyCurrency);

            var HoubiCoinBTCQuote_ = MainViewModel.DataFeedingManager_.GetSimpleQuote(QuoteKey.Price.BitflyerPrice.GetKey(coin, QuoteKey.Price.Field.TradeAmount, btcCurrency.Type_), btcCurrency);
            return HoubiCoinBTCQuote_;
        }

        public override JObject exportdata_json()
        {
            JObject json = new JObject();
            json["price"] = this.BitflyerPrice_.exportdata_json();
            return json;
        }

        public override void importdata_json(JObject jobj)
        {
        }
    }
}
