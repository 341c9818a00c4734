using System;
using Newtonsoft.Json.Linq;

namespace BrareFen
{
    /// <summary>
    /// Bittrex exchange: the price feed, whose markets are quoted in BTC, ETH, USDT and USD.
    /// </summary>
    public class Bittrex : CryptoExchange
    {
        public static readonly string Name = "bittrex";

        public Bittrex()
            : base()
        {
            DefinedCoinCodes_.Add("BTC");
            DefinedCoinCodes_.Add("ETH");
            DefinedCoinCodes_.Add("LTC");

            BittrexPrice_ = new BittrexPrice();
        }
        public BittrexPrice BittrexPrice_ { get; set; }

        /// <summary>
        /// The price feed skips itself unless consumed or forced.
        /// </summary>
        public override void data_refresh(bool force = false)
        {
            BittrexPrice_.data_refresh(force);
        }

        public override void timer_tick(object sender, EventArgs e)
        {
            data_refresh(false);
        }

        /// <summary>
        /// BTC: BTC/USDT last times USD/KRW. Other coins: coin/BTC last, times BTC/USDT, times
        /// USD/KRW. USDT is taken as equal to USD.
        /// </summary>
        public override Quote GetDefaultLastQuote(string coin, Currency baseCurrency)
        {
            var usdt = MainViewModel.CurrencyManager_.CurrencyDic_["USDT"];
            var btc = MainViewModel.CurrencyManager_.CurrencyDic_["BTC"];
            var btc_price = MainViewModel.DataFeedingManager_.GetSimpleQuote(QuoteKey.Price.BittrexPrice.GetKey("BTC", QuoteKey.Price.Field.Last, usdt.Type_), usdt);
            var usdt_price = MainViewModel.CurrencyManager_.MainFxRateProvider_.GetFxRateQuote("USD", "KRW");

            if (coin == "BTC")
            {
                return new CompositeQuote(btc_price, usdt_price);
            }
            var coin_price = MainViewModel.DataFeedingManager_.GetSimpleQuote(QuoteKey.Price.BittrexPrice.GetKey(coin, QuoteKey.Price.Field.Last, btc.Type_), btc);
            return new CompositeQuote(coin_price, usdt_price, btc_price);
        }

        /// <summary>
        /// The amount stays in USDT for BTC and in BTC for other coins, with no won conversion.
        /// </summary>
        public override Quote GetDefaultTradeAmountQuote(string coin, Currency baseCurrency)
        {
            var usdt = MainViewModel.CurrencyManager_.CurrencyDic_["USDT"];
            var btc = MainViewModel.CurrencyManager_.CurrencyDic_["BTC"];

            if (coin == "BTC")
            {
                return MainViewModel.DataFeedingManager_.GetSimpleQuote(QuoteKey.Price.BittrexPrice.GetKey(coin, QuoteKey.Price.Field.TradeAmount, usdt.Type_), usdt);
            }
            return MainViewModel.DataFeedingManager_.GetSimpleQuote(QuoteKey.Price.BittrexPrice.GetKey(coin, QuoteKey.Price.Field.TradeAmount, btc.Type_), btc);
        }

        /// <summary>
        /// Only price data is exported, nested under "price"; import reads the same shape back.
        /// </summary>
        public override JObject exportdata_json()
        {
            var jobj = new JObject();
            jobj["price"] = BittrexPrice_.exportdata_json();
            return jobj;
        }

        public override void importdata_json(JObject jobj)
        {
            BittrexPrice_.importdata_json((JObject)jobj["price"]);
        }
    }
}
