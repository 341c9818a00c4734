/*
 * Supplies Huobi market data to the program. Huobi lists its coins, forwards timer ticks and
 * refreshes to HuobiPrice, and builds quotes from feed keys. HuobiPrice downloads the ticker list,
 * deserializes it into PriceData_Json, replaces PriceData_ and raises DataRefreshed. Coin_Json
 * turns each ticker's open, close and amount into the common last, change and trade-amount values.
 * PriceData_ can also be exported to JSON or imported from it.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text;

namespace BrareFen
{
    public class Huobi : CryptoExchange
    {
        public static readonly string Name = "Huobi";

        public Huobi()
        {
            DefinedCoinCodes_.Add("BTC");
            DefinedCoinCodes_.Add("ETH");
            DefinedCoinCodes_.Add("LTC");

            HuobiPrice_ = new HuobiPrice();

        }

        public HuobiPrice HuobiPrice_
        {
            get;
            set;
        }

        /// <summary>
        /// Passes force through, so a forced refresh downloads even when HuobiPrice is not
        /// consuming.
        /// </summary>
        public override void data_refresh(bool force = false)
        {
            HuobiPrice_.data_refresh(force);
        }

        public override void timer_tick(object sender, EventArgs e)
        {
            data_refresh();
        }

        /// <summary>
        /// For BTC, the quote combines the BTC/USDT last price with the USD/KRW rate. For any other
        /// coin it also includes the coin's BTC price, so the chain runs from the coin to BTC, then
        /// to USDT, then to KRW.
        /// </summary>
        public override Quote GetDefaultLastQuote(string coin, Currency baseCurrency)
        {

            Currency usdt_currency = MainViewModel.CurrencyManager_.CurrencyDic_["USDT"];
            Currency btc_currency = MainViewModel.CurrencyManager_.CurrencyDic_["BTC"];

            Quote BTCUSDT_Quote = MainViewModel.DataFeedingManager_.GetSimpleQuote(
                            QuoteKey.Price.GetKey("huobiprice", "BTC", QuoteKey.Price.Field.Last, usdt_currency.Type_), usdt_currency);

            Quote fx_krw_rate = MainViewModel.CurrencyManager_.MainFxRateProvider_.GetFxRateQuote("USD", "KRW");

            if (coin == "BTC")
            {
                return new CompositeQuote(BTCUSDT_Quote, fx_krw_rate);
            }
            else
            {
                Quote COINBTC_Quote = MainViewModel.DataFeedingManager_.GetSimpleQuote(
                            QuoteKey.Price.HuobiPrice.GetKey(coin, QuoteKey.Price.Field.Last, btc_currency.Type_), btc_currency);

                CompositeQuote coinUSD_Rate = new CompositeQuote(COINBTC_Quote, fx_krw_rate, BTCUSDT_Quote);
                return coinUSD_Rate;
            }
        }

        /// <summary>
        /// Trade amounts are not converted: BTC's amount is keyed in USDT and every other coin's in
        /// BTC.
        /// </summary>
        public override Quote GetDefaultTradeAmountQuote(string coin, Currency baseCurrency)
        {
            Currency usdt_currency = MainViewModel.CurrencyManager_.CurrencyDic_["USDT"];
            Currency btc_currency = MainViewModel.CurrencyManager_.CurrencyDic_["BTC"];

            if (coin == "BTC")
            {
                return MainViewModel.DataFeedingManager_.GetSimpleQuote(
                            QuoteKey.Price.HuobiPrice.GetKey(coin, QuoteKey.Price.Field.TradeAmount, usdt_currency.Type_), usdt_currency);
            }
            else
            {
                Quote coinUSD_Rate = MainViewModel.DataFeedingManager_.GetSimpleQuote(
                            QuoteKey.Price.HuobiPrice.GetKey(coin, QuoteKey.Price.Field.TradeAmount, btc_currency.Type_), btc_currency);
                return coinUSD_Rate;
            }

        }
        /// <summary>
        /// Nests the price snapshot under "price".
        /// </summary>
        public override Newtonsoft.Json.Linq.JObject exportdata_json()
        {
            JObject ret = new JObject();
            ret["price"] = HuobiPrice_.exportdata_json();
            return ret;
        }

        public override void importdata_json(Newtonsoft.Json.Linq.JObject jobj)
        {
        }
    }

    public class HuobiPrice : CryptoPrice
    {
        /// <summary>
        /// Shape of the tickers response; the property names match the JSON members that Newtonsoft
        /// maps them from.
        /// </summary>
        public class PriceData_Json
        {
            public string status { get; set; }
            public long ts { get; set; }
            public List<Coin_Json> data { get; set; }

            public class Coin_Json : CommonCoin_Json
            {
                public double open { get; set; }
                public double close { get; set; }

                public double low { get; set; }
                public double high { get; set; }
                public double amount { get; set; }
                public int count { get; set; }

                public double vol { get; set; }

                public string symbol { get; set; }

                public override double Last()
                {
                    return close;
                }

                /// <summary>
                /// Change is a fraction of the open price, not a percentage: open 100 and close 110
                /// give 0.1, and ChangePrice gives 10.
                /// </summary>
                public override double Change()
                {
                    return (close - open)/open;
                }

                public override double ChangePrice()
                {
                    return close - open;
                }

                public override double TradeAmount()
                {
                    return amount;
                }
                /// <summary>
                /// Volume valued in the quote currency at the closing price: amount 2 at close 110
                /// gives 220.
                /// </summary>
                public override double TradeAmountPrice()
                {
                    return amount * close;
                }

            }
        }

        /// <summary>
        /// One HttpClient shared by every HuobiPrice instance.
        /// </summary>
        protected static readonly HttpClient client = new HttpClient();

        public string coin_api_url = "https://api.huobi.pro/market/tickers";
        public string token_api_url = "https://api.hadax.com/market/tickers";

        /// <summary>
        /// Replaced as a whole on each successful download or import, so readers holding the old
        /// object keep seeing old data.
        /// </summary>
        public PriceData_Json PriceData_
        {
            get;
            set;
        } = null;

        public HuobiPrice()
        {
            PriceData_ = new PriceData_Json();
        }

        /// <summary>
        /// Marks deserialization errors on a member named "date" as handled, so the rest of the
        /// response still loads; any other error propagates to the catch in data_refresh.
        /// </summary>
        public void parsing_error(object currentObject, Newtonsoft.Json.Serialization.ErrorEventArgs arg)
        {
            string membername = (string)arg.ErrorContext.Member;
            if (membername == "date")
            {
                arg.ErrorContext.Handled = true;
            }
        }

        /// <summary>
        /// async void: callers cannot await it, and exceptions are handled only by the catch
        /// inside. It skips while isNowConsuming_ is not set unless forced. Only coin_api_url is
        /// fetched.
        /// </summary>
        public override async void data_refresh(bool force = false)
        {
            if (isNowConsuming_ == true || force == true)
            {
                try
                {
                    var jsonsettings = new JsonSerializerSettings();
                    jsonsettings.Error = parsing_error;
                    var response = await client.GetAsync(coin_api_url);
                    var result = response.Content;
                    var stream = await result.ReadAsStreamAsync();
                    StreamReader sr = null;

                    // DataRefreshed is raised even when no stream came back, and in that case
                    // PriceData_ still holds the previous snapshot.
                    if (stream != null)
                    {
                        sr = new StreamReader(stream);
                        PriceData_ = JsonConvert.DeserializeObject<PriceData_Json>(sr.ReadToEnd(),
                                                                                    jsonsettings);
                    }

                    RaiseDataRefreshed();

                }
                catch (Exception e)
                {
                    // On any failure, PriceData_ keeps its previous value and no DataRefreshed is
                    // raised.
                    MainViewModel.LogViewModel_.addOutput("Huobibprice : " + e.Message);
                }
            }

        }

        public string data_dump()
        {
            StringBuilder ret = new StringBuilder();

            return ret.ToString();
        }


        /// <summary>
        /// On failure, returns an object with an "error" member holding the message instead of
        /// throwing.
        /// </summary>
        public override JObject exportdata_json()
        {
            try
            {
                return JObject.FromObject(PriceData_);
            }
            catch (Exception e)
            {
                JObject jobj = new JObject();
                jobj["error"] = e.Message;
                return jobj;
            }
        }

        /// <summary>
        /// Replaces the snapshot from JSON without raising DataRefreshed, so listeners are not
        /// told.
        /// </summary>
        public override void importdata_json(Newtonsoft.Json.Linq.JObject jobj)
        {
            PriceData_ = jobj.ToObject<PriceData_Json>();
        }

    }



}
