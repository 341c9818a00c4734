/*
 * Polls the exchange's public REST API for ticker data on its tradable pairs. The first refresh
 * downloads the asset-pair list, keeps each pair's altname unless it contains ".d", and joins the
 * kept names with commas into the ticker query; later refreshes reuse that list and fetch only
 * tickers. The parsed ticker is stored in PriceData_, and listeners are told through
 * RaiseDataRefreshed. exportdata_json and importdata_json move PriceData_ to and from JSON.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Timers;
using Newtonsoft.Json;

using System.IO;
using System.Net.Http;
using Newtonsoft.Json.Linq;
using System.Windows.Controls;

namespace BrareFen
{
    public class KrakenPrice : CryptoPrice
    {        
        /// <summary>
        /// One HttpClient is shared by all instances, so connections are reused across refreshes.
        /// </summary>
        protected static readonly HttpClient client = new HttpClient();
        public string api_url_master = "https://api.kraken.com/0/public/AssetPairs";
        public string api_url = "https://api.kraken.com/0/public/Ticker?pair=";
       

        public KrakenPrice() 
        {           
        }

        /// <summary>
        /// Matches the asset-pair response: result maps each pair name to its details, and only
        /// altname is read here.
        /// </summary>
        public class CoinMaster_Json
        {
            public List<object> error { get; set; }
            public Dictionary<string, Master_Json> result { get; set; }

            public class Master_Json
            {
                public string altname { get; set; }
                public string aclass_base { get; set; }
                /// <summary>
                /// base is a C# keyword, so the property carries another name and the attribute
                /// maps it back to "base".
                /// </summary>
                [JsonProperty("base")]
                public string _base { get; set; }
                public string aclass_quote { get; set; }
                public string quote { get; set; }
                public string lot { get; set; }
                public int pair_decimals { get; set; }
                public int lot_decimals { get; set; }
                public int lot_multiplier { get; set; }
                public List<object> leverage_buy { get; set; }
                public List<object> leverage_sell { get; set; }
                public List<List<double>> fees { get; set; }
                public List<List<double>> fees_maker { get; set; }
                public string fee_volume_currency { get; set; }
                public int margin_call { get; set; }
                public int margin_stop { get; set; }
            }
        }

        public class PriceData_Json
        {
            public List<object> error { get; set; }
            public Dictionary<string, Coin_Json> result { get; set; }

            public class Name
            {

            }
            /// <summary>
            /// The ticker's values arrive as lists of strings and are parsed on every call. Last
            /// reads the first element of c, and TradeAmount reads the second element of v.
            /// </summary>
            public class Coin_Json : CommonCoin_Json
            {
                public List<string> a { get; set; }
                public List<string> b { get; set; }
                public List<string> c { get; set; }
                public List<string> v { get; set; }
                public List<string> p { get; set; }
                public List<int> t { get; set; }
                public List<string> l { get; set; }
                public List<string> h { get; set; }
                public string o { get; set; }
                public override double Last() { return Convert.ToDouble(c[0]); }
                public override double Change()
                {
                    double op = Convert.ToDouble(o);                   
                    // The result is a fraction of the opening price o, not a percentage: an open
                    // of 100 and a last of 110 give 0.1. An o of zero gives infinity or NaN rather
                    // than an exception, because this is double division.
                    return (Last() - op) / (op);
                }
                public override double ChangePrice() { return (Last() - Convert.ToDouble(o)); }
                public override double TradeAmount() { return Convert.ToDouble(v[1]); }
                /// <summary>
                /// Both factors come from the same ticker, so the result is in the pair's quote
                /// currency.
                /// </summary>
                public override double TradeAmountPrice() { return TradeAmount() * Last(); }
            }
        };

        
        public PriceData_Json PriceData_ { get; set; }

        public CoinMaster_Json MasterData_ { get; set; }

        public string request_coin_strings_ { get; set; }

        /// <summary>
        /// Hooked in as the deserializer's error handler. An error on a member named "date" is
        /// marked handled so parsing continues. Any other error still throws into the catch in
        /// data_refresh.
        /// </summary>
        public void parsing_error(object currentObject, Newtonsoft.Json.Serialization.ErrorEventArgs arg)
        {
            string member = (string)arg.ErrorContext.Member;
            if (member == "date")
            {
                arg.ErrorContext.Handled = true;
            }
        }

        /// <summary>
        /// The method is async void, so the caller regains control at the first await and cannot
        /// wait for completion; consumers should react to RaiseDataRefreshed instead. It runs only
        /// while the feed is being consumed or when force is set.
        /// </summary>
        public override async void data_refresh(bool force = false)
        {
            if (isNowConsuming_ || force)
            {
                try
                {

                    // The pair list is fetched only once. MasterData_ is set after the query
                    // string is built, so a failure here leaves it null and the next refresh tries
                    // again.
                    if (MasterData_ == null)
                    {
                        HttpResponseMessage master_response = await client.GetAsync(api_url_master);
                        Stream master_stream = await master_response.Content.ReadAsStreamAsync();
                        if (master_stream != null)
                        {
                            StreamReader reader = new StreamReader(master_stream);
                            CoinMaster_Json master = Newtonsoft.Json.JsonConvert.DeserializeObject<CoinMaster_Json>(reader.ReadToEnd());

                            List<string> coin_symbol_list = new List<string>();

                            foreach (var item in master.result.Values)
                            {
                                // Pairs whose altname contains ".d" are left out of the ticker
                                // query.
                                if(item.altname.Contains(".d") == false)
                                {
                                    coin_symbol_list.Add(item.altname);
                                }                                                                                            
                            }

                            request_coin_strings_ = string.Join(",", coin_symbol_list);
                            MasterData_ = master;
                        }
                    }


                    JsonSerializerSettings setting = new JsonSerializerSettings();
                    setting.Error = parsing_error;

                    HttpResponseMessage response = await client.GetAsync(api_url + request_coin_strings_);
                    Stream stream = await response.Content.ReadAsStreamAsync();
                    if (stream != null)
                    {
                        StreamReader reader = new StreamReader(stream);
                        // Each successful fetch replaces PriceData_ whole rather than merging into
                        // it.
                        PriceData_ = Newtonsoft.Json.JsonConvert.DeserializeObject<PriceData_Json>(reader.ReadToEnd(), setting);
                    }


                    // This is raised after every fetch that throws nothing, even if no stream came
                    // back. An exception skips it and is only logged.
                    RaiseDataRefreshed();
                }
                catch (System.Exception e)
                {
                    MainViewModel.LogViewModel_.addOutput("Krakenprice : " + e.Message);
                }
            }
        }

       
        public string data_dump()
        {
            StringBuilder sb = new StringBuilder();            
            return sb.ToString();
        }     

        public override JObject exportdata_json()
        {
            try
            {
                JObject ret = new JObject();
                // Before the first fetch PriceData_ is null, so FromObject throws and the caller
                // gets an object holding only an "error" message.
                ret["array"] = JObject.FromObject(PriceData_);

                return ret;
            }
            catch (Exception ex)
            {
                JObject ret = new JObject();
                ret["error"] = ex.Message;

                return ret;
            }
        }

        public override void importdata_json(JObject jobj)
        {
           // Accepts either the wrapper written by exportdata_json or a bare ticker object.
           PriceData_ = (jobj["array"] ?? jobj).ToObject<PriceData_Json>();
        }
    }
}
