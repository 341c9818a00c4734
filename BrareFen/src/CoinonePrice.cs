/*
 * Fetches Coinone's ticker for all currencies into a dictionary keyed by currency, with every
 * field kept as a string. The reply's top level also carries timestamp, errorCode and result
 * members that are not coin objects. parsing_error marks those as handled so the coin entries
 * still load. After each fetch DataRefreshed is raised, and CoinonePriceViewModel copies the
 * entries into rows by position, converting the strings to doubles. exportdata_json and
 * importdata_json move the same dictionary to and from JSON.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Collections.ObjectModel;

using BrareFen;

using System.Net.Http;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using System.Resources;

namespace BrareFen
{
    public class CoinonePrice : CryptoPrice
    {
        public string api_url = "https://api.coinone.co.kr/ticker_utc?currency=all";
        public CoinonePrice()
            : base()
        {
            PriceDataDic_ = new Dictionary<string, Coin_Json>();
        }
        public Dictionary<string, Coin_Json> PriceDataDic_ { get; set; }

        /// <summary>
        /// Errors on any other member are left unhandled, so deserialization throws. data_refresh
        /// then logs the error, and PriceDataDic_ keeps its previous contents.
        /// </summary>
        public void parsing_error(object currentObject, Newtonsoft.Json.Serialization.ErrorEventArgs arg)
        {
            string name = (string)arg.ErrorContext.Member;
            if (name == "timestamp")
            {
                arg.ErrorContext.Handled = true;
                return;
            }
            else if (name == "errorCode")
            {
                arg.ErrorContext.Handled = true;
                return;
            }
            else if (name == "result")
            {
                arg.ErrorContext.Handled = true;
                return;
            }
        }

        /// <summary>
        /// async void: callers can't await it, and exceptions are logged in the catch below rather
        /// than returned.
        /// </summary>
        public override async void data_refresh(bool force = false)
        {
            if (isNowConsuming_ == true || force == true)
            {
                try
                {
                    JsonSerializerSettings setting = new JsonSerializerSettings();
                    setting.Error = parsing_error;

                    var response = await client.GetAsync(api_url);
                    using (System.IO.Stream st = await response.Content.ReadAsStreamAsync())
                    {
                        if (st != null)
                        {
                            var reader = new System.IO.StreamReader(st);
                            // Replaces the whole dictionary rather than merging, so a coin missing
                            // from this reply disappears from it.
                            PriceDataDic_ = JsonConvert.DeserializeObject<Dictionary<string, Coin_Json>>(reader.ReadToEnd(), setting);
                        }
                    }

                    // Raised even when the stream was null, in which case listeners reread the
                    // unchanged dictionary.
                    RaiseDataRefreshed();
                }
                catch (Exception ex)
                {
                    MainViewModel.LogViewModel_.addOutput("coinoneprice : " + ex.Message);
                }
            }
        }

        public string data_dump()
        {
            var builder = new StringBuilder();

            return builder.ToString();
        }

        protected static readonly HttpClient client = new HttpClient();

        public class Coin_Json
        {
            public string volume { get; set; }
            public string last { get; set; }
            public string yesterday_last { get; set; }
            public string yesterday_low { get; set; }
            public string high { get; set; }
            public string currency { get; set; }
            public string low { get; set; }
            public string yesterday_first { get; set; }
            public string yesterday_volume { get; set; }
            public string yesterday_high { get; set; }
            public string first { get; set; }
        }

        /// <summary>
        /// Instead of throwing on failure, this returns an object holding only an "error" message.
        /// </summary>
        public override JObject exportdata_json()
        {
            JObject jobj;
            try
            {
                return JObject.FromObject(PriceDataDic_);
            }
            catch(Exception ex)
            {
                jobj = new JObject();
                jobj["error"] = ex.Message;
                return jobj;
            }
        }

        public override void importdata_json(JObject jobj)
        {
            // No error handler is set here, so the data must contain only coin objects, as
            // exportdata_json writes.
            var import_data = jobj.ToObject<Dictionary<string, Coin_Json>>();
            PriceDataDic_ = import_data;
        }
    }

    public class CoinonePriceViewModel : CryptoPriceViewModel
    {
        public CoinonePrice CoinonePrice_ { get; set; }
        public CoinonePriceViewModel(CoinonePrice Coinoneprice)
        {
            CoinonePrice_ = Coinoneprice;

            ThisDataList_ = new ObservableCollection<ThisData>();

            // Coinone tickers are quoted in won, so every row uses KRW as its base currency.
            BaseCurrency_ = MainViewModel.CurrencyManager_.CurrencyDic_["KRW"];
        }
        public ObservableCollection<ThisData> ThisDataList_ { get; set; }
        public Currency BaseCurrency_ { get; set; }

        public override void data_refresh(bool force = false)
        {
            try
            {
                int i = 0;
                // Rows are matched to dictionary entries by position, not by key: the entry at
                // index i always writes into ThisDataList_[i].
                foreach (var coinitem in CoinonePrice_.PriceDataDic_)
                {
                    var symbol = coinitem.Key.ToUpper();

                    // The list grows one row at a time, when the position first exceeds its count.
                    if (ThisDataList_.Count == i)
                    {
                        ThisDataList_.Add(new ThisData(symbol, BaseCurrency_));
                    }
                    // If the entry order changes, the row at this position is rebound to the new
                    // coin instead of being replaced.
                    if (ThisDataList_[i].CoinName_ != symbol)
                    {
                        ThisDataList_[i].reset_quote(symbol, BaseCurrency_);
                    }

                    ThisDataList_[i].Last_.Value_  = Convert.ToDouble(coinitem.Value.last);
                    ThisDataList_[i].ChangePrice_.Value_  = Convert.ToDouble(coinitem.Value.last) - Convert.ToDouble(coinitem.Value.yesterday_last);
                    // A fraction, not a percent. With last 110 and yesterday_last 100,
                    // ChangePrice_ is 10 and Change_ is 110/100 − 1 = 0.1. A yesterday_last of 0
                    // gives infinity, not an exception.
                    ThisDataList_[i].Change_.Value_  = Convert.ToDouble(coinitem.Value.last) / Convert.ToDouble(coinitem.Value.yesterday_last) - 1;
                    ThisDataList_[i].TradeAmount_.Value_  = Convert.ToDouble(coinitem.Value.volume);
                    // Traded value in KRW: a volume of 2 at a last of 110 gives 220.
                    ThisDataList_[i].TradeAmountPrice_.Value_  = Convert.ToDouble(coinitem.Value.volume) * Convert.ToDouble(coinitem.Value.last);

                    i++;
                }
            }
            catch (Exception ex)
            {
                // One unparsable value stops the loop, leaving the rows before it updated and the
                // rows after it stale.
                MainViewModel.LogViewModel_.addOutput("CoinonePriceView :l " + ex.Message);
            }
        }

        public class ThisData : CryptoExchangePriceData
        {
            public ThisData(string coinName, Currency base_currency) : base("coinoneprice", coinName, base_currency) { }

            public override string homepageLink()
            {
                return "https://coinone.co.kr/exchange/trade/" + CoinName_;
            }
        }

        public override Control view()
        {
            CoinonePriceView control = new CoinonePriceView();
            control.setViewModel(this);
            return control;
        }
    }
}
