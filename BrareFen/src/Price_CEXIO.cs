/*
 * Fetches ticker lists for each configured quote market over HTTP, keeps the parsed rows per
 * market, and turns them into per-coin display rows priced in won. CEXIOPrice owns the fetched
 * data in PriceDataDic_ and raises its refreshed event after a full pass. CEXIOPriceViewModel
 * reads that dictionary in its own data_refresh, splits each row's pair into coin and quote
 * currency, and files the row into one of four observable dictionaries with a matching KRW
 * conversion rate. JSON export and import round-trip the same market-keyed dictionary, so stored
 * data can be shown without fetching.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.IO;
using System.Net.WebSockets;
using Telerik.Windows.Data;




using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Windows.Controls;
using System.Windows;
using System.Text;
using System.Windows.Media.Animation;

namespace BrareFen
{
    public class CEXIOPrice : CryptoPrice
    {
        /// <summary>
        /// Static, so one client serves every market request of every instance.
        /// </summary>
        static protected readonly HttpClient client = new HttpClient();

        #region Member

        /// <summary>
        /// Each market code is appended as a path segment to form one request per market.
        /// </summary>
        public string api_url = "https://cex.io/api/tickers/BTC";

        public CEXIOPrice()
        {
            DefinedCoinCodes_.Add("BTC");
            DefinedCoinCodes_.Add("ETH");
            DefinedCoinCodes_.Add("LTC");
            // List order sets request order. Each name becomes both a URL segment and a
            // PriceDataDic_ key.
            DefinedMarkets_ = new List<string> { "USD", "BTC","EUR", "GBP" };
            PriceDataDic_ = new Dictionary<string, PriceData_Json>();
        }

        public List<string> DefinedMarkets_ { get; set; }
        public Dictionary<string, PriceData_Json> PriceDataDic_ { get; set; }


        #endregion

        /// <summary>
        /// Requests run one after another. If any request or parse throws, the remaining markets
        /// are skipped and no refreshed event is raised, though markets already fetched keep their
        /// new data. Because the method is async void, errors surface only through the log line in
        /// the catch.
        /// </summary>
        public override async void data_refresh(bool force = false)
        {
            // Nothing is fetched while no pane consumes the data, unless force is set.
            if (isNowConsuming_ == false && force == false)
                return;

            try
            {
                foreach (var market in DefinedMarkets_)
                {
                    var target_url = $"{api_url}/{market}";
                    var response = await client.GetAsync(target_url);
                    response.EnsureSuccessStatusCode();
                    var stream = await response.Content.ReadAsStreamAsync();
                    if (stream != null)
                    {
                        var reader = new StreamReader(stream);
                        // Each market's entry is replaced whole, so coins missing from a new
                        // response disappear from that market.
                        PriceDataDic_[market] = JsonConvert.DeserializeObject<PriceData_Json>(reader.ReadToEnd());
                    }
                }
                this.RaiseDataRefreshed();
            }
            catch (Exception e)
            {
                MainViewModel.LogViewModel_.addOutput("cexioprice : " + e.Message);
            }
        }

        public string data_dump()
        {
            StringBuilder strb = new StringBuilder();

            return strb.ToString();
        }

        public class PriceData_Json
        {
            public string e { get; set; }
            public string ok { get; set; }
            public List<Coin_Json> data { get; set; }
            public PriceData_Json()
            {
                data = new List<PriceData_Json.Coin_Json>();
            }

            public class Coin_Json
            {
                public string timestamp { get; set; }
                public string pair { get; set; }
                public string low { get; set; }
                public string high { get; set; }
                public string last { get; set; }
                public string volume { get; set; }
                public string volume30d { get; set; }
                public double bid { get; set; }
                public double ask { get; set; }

            }

        }

        public override JObject exportdata_json()
        {
            JObject jobj;
            try
            {
                // Serialized keyed by market code. If that fails, the caller gets an object
                // holding only an error message instead of an exception.
                return JObject.FromObject(PriceDataDic_);
            }
            catch (Exception e)
            {
                jobj = new JObject();
                jobj["error"] = e.Message;
            }
            return jobj;
        }

        public override void importdata_json(JObject jobj)
        {
            // Replaces the dictionary wholesale. This method raises no refreshed event itself.
            this.PriceDataDic_ = jobj.ToObject<Dictionary<string, PriceData_Json>>();
        }

    }


    public class CEXIOPriceViewModel : CryptoPriceViewModel
    {
        public CEXIOPrice CEXIOPrice_ { get; set; }

        /// <summary>
        /// The BTC/USD, EUR/USD, GBP/USD and USD/KRW quotes are looked up once here. data_refresh
        /// reads their Value_ at each call, so conversions use whatever those quote objects hold at
        /// that moment.
        /// </summary>
        public CEXIOPriceViewModel(CEXIOPrice bithumbprice)
        {
            CEXIOPrice_ = bithumbprice;
            BTC_ThisDataDic_ = new ObservableDictionary<string, ThisData>();
            USD_ThisDataDic_ = new ObservableDictionary<string, ThisData>();
            EUR_ThisDataDic_ = new ObservableDictionary<string, ThisData>();
            GBP_ThisDataDic_ = new ObservableDictionary<string, ThisData>();


            BTCBaseCurrency_ = MainViewModel.CurrencyManager_.CurrencyDic_["BTC"];
            EURBaseCurrency_ = MainViewModel.CurrencyManager_.CurrencyDic_["EUR"];
            GBPBaseCurrency_ = MainViewModel.CurrencyManager_.CurrencyDic_["GBP"];
            USDBaseCurrency_  = MainViewModel.CurrencyManager_.CurrencyDic_["USD"];
            // 전환 USD => 원
            ConversionFxRateQuote_ = MainViewModel.CurrencyManager_.MainFxRateProvider_.GetFxRateQuote("USD", "KRW");
            // 기준 가격
            ThisBTCUSD_ = MainViewModel.DataFeedingManager_.GetSimpleQuote(QuoteKey.Price.GetKey("cexioprice", "BTC", QuoteKey.Price.Field.Last,USDBaseCurrency_.Type_), USDBaseCurrency_);
            ThisEURUSD_ = MainViewModel.CurrencyManager_.MainFxRateProvider_.GetFxRateQuote("EUR", "USD");
            ThisGBPUSD_ = MainViewModel.CurrencyManager_.MainFxRateProvider_.GetFxRateQuote("GBP", "USD");
        }
        public ObservableDictionary<string, ThisData> BTC_ThisDataDic_ { get; set; }
        public Currency BTCBaseCurrency_ { get; set; }
        public Quote ThisBTCUSD_ { get; set; }


        public ObservableDictionary<string, ThisData> EUR_ThisDataDic_ { get; set; }
        public Currency EURBaseCurrency_ { get; set; }
        public Quote ThisEURUSD_ { get; set; }

        public ObservableDictionary<string, ThisData> GBP_ThisDataDic_ { get; set; }
        public Currency GBPBaseCurrency_ { get; set; }
        public Quote ThisGBPUSD_ { get; set; }

        public ObservableDictionary<string, ThisData> USD_ThisDataDic_ { get; set; }
        public Currency USDBaseCurrency_ { get; set; }

        public Quote ConversionFxRateQuote_ { get; set; }




        /// <summary>
        /// Every row in every fetched market is routed by the part of its pair after the colon.
        /// Example: pair ETH:BTC with BTC/USD at 30000 and USD/KRW at 1300 gives a rate of
        /// 39,000,000, so a last of 0.05 shows as 1,950,000 won. A pair without a colon throws on
        /// currency[1]; the error is logged and ends this pass, and rows not yet reached keep their
        /// old values.
        /// </summary>
        public override void data_refresh(bool force = false)
        {
            try
            {
                int i = 0, j = 0, k = 0, m =0;
                double conversion_rate = 1;
                foreach (var item in CEXIOPrice_.PriceDataDic_)
                {
                    foreach( var coininfo in item.Value.data)
                    {
                        var currency = coininfo.pair.Split(':');
                        var basecoin = currency[0];
                        var targetcoin = currency[1];

                        if (targetcoin == "BTC")
                        {
                            conversion_rate = ThisBTCUSD_.Value_ * ConversionFxRateQuote_.Value_;
                            data_refresh_each(BTC_ThisDataDic_, coininfo, basecoin, BTCBaseCurrency_, conversion_rate, ref i);
                        }
                        else if (targetcoin == "EUR")
                        {
                            conversion_rate = ThisEURUSD_.Value_ * ConversionFxRateQuote_.Value_;
                            data_refresh_each(EUR_ThisDataDic_, coininfo, basecoin, EURBaseCurrency_, conversion_rate, ref j);
                        }
                        else if (targetcoin == "USD")
                        {
                            // USD rows need only the USD-to-KRW rate.
                            conversion_rate = ConversionFxRateQuote_.Value_;
                            data_refresh_each(USD_ThisDataDic_, coininfo, basecoin, USDBaseCurrency_, conversion_rate, ref k);
                        }
                        else if (targetcoin == "GBP")
                        {
                            conversion_rate = ThisGBPUSD_.Value_ * ConversionFxRateQuote_.Value_;
                            data_refresh_each(GBP_ThisDataDic_, coininfo, basecoin, GBPBaseCurrency_, conversion_rate, ref m);
                        }
                        else
                        {
                            // Any other quote currency is treated as BTC-quoted and stored in the
                            // BTC dictionary under its base coin, sharing the entry with a real
                            // BTC pair for that coin.
                            conversion_rate = ThisBTCUSD_.Value_ * ConversionFxRateQuote_.Value_;
                            data_refresh_each(BTC_ThisDataDic_, coininfo, basecoin, BTCBaseCurrency_, conversion_rate, ref i);
                        }
                    }
                }

            }
            catch(Exception e)
            {
                MainViewModel.LogViewModel_.addOutput("CEXIOPriceView :l " + e.Message);
            }
        }
       
        /// <summary>
        /// A row is created once per symbol and then updated in place, so bound views keep the same
        /// objects. TradeAmountPrice_ is volume times the won price: volume 10 at 1,950,000 gives
        /// 19,500,000. A null last or volume string converts to 0.
        /// </summary>
        private void data_refresh_each(ObservableDictionary<string, ThisData> data, CEXIOPrice.PriceData_Json.Coin_Json item, string symbol, Currency base_currency, double conversion_rate, ref int i)
        {
            if (!data.ContainsKey(symbol))
            {
                data[symbol] = new ThisData(symbol, base_currency);
            }
            var thisdata = data[symbol];
            thisdata.Last_.Value_ = Convert.ToDouble(item.last);
            thisdata.Conversion_.Value_ = Convert.ToDouble(thisdata.Last_.Value_) * conversion_rate;
            thisdata.TradeAmount_.Value_ = Convert.ToDouble(item.volume);
            thisdata.TradeAmountPrice_.Value_ = thisdata.TradeAmount_.Value_ * thisdata.Conversion_.Value_;
            i++;
        }

        public override Control view()
        {
            // A new view is built on each call, bound to this same view model.
            var view = new CEXIOPriceView();
            view.setViewModel(this);
            return view;
        }

        public class ThisData : CryptoExchangePriceData
        {
            public ThisData(string coinName, Currency base_currency) :
                base("cexioprice", coinName, base_currency)
            {
            }
            /// <summary>
            /// Builds the exchange page path from the coin name and base currency symbol joined by
            /// a hyphen. For example, ETH with USD ends in ETH-USD.
            /// </summary>
            public override string homepageLink()
            {
                return "https://cex.io/" + CoinName_ + "-" + BaseCurrency_.Symbol_;
            }

        }

    }
}
