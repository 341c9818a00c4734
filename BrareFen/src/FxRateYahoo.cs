/*
 * Downloads a full currency quote list from a web service and keeps the rates whose names match
 * the configured currency codes. It exposes those rates through FxRataDataDic_ and FX quotes. Each
 * timer tick starts data_refresh, which deserializes the JSON into PriceData_, creates an entry
 * for each matched pair the first time it appears, updates its name and last price, then raises
 * DataRefreshed. GetFxRateQuote serves USD-based pairs directly and builds other pairs from two
 * USD legs. The nested FxRateYahoo_Json classes give the shape the response is read into and
 * exported from.
 */
using System;
using System.Collections.Generic;
//https://query1.finance.yahoo.com/v7/finance/quote?symbols=KRW=X,EUR=X,JPY=X,GBP=X,CNH=X,CNY=X
//https://query1.finance.yahoo.com/v7/finance/quote?symbols=GBPKRW=X
//https://query1.finance.yahoo.com/v7/finance/quote?symbols=AMD,CMG,DOW,INTC,KO,MCD,LE,SE,JPY=X,GBPJPY=X
//https://query1.finance.yahoo.com/v7/finance/quote_type?region=KR&symbols=KRW=X
//https://query2.finance.yahoo.com/v7/finance/chart/GBPKRW?region=KR&lang=ko-KR&includePrePost=false&interval=2m&range=1d&corsDomain=kr.finance.yahoo.com&.tsrc=finance
namespace BrareFen
{
    public class FxRateYahoo : FxRateProvider
    {
        /// <summary>
        /// One client shared by every instance of this class across all refreshes.
        /// </summary>
        protected static readonly System.Net.Http.HttpClient client = new System.Net.Http.HttpClient();
        //원,달러,유로,엔화,파운드,위안,위안화		
        public String[] ExtractCurrency_ { get; set; }
        public String api_url = "https://finance.yahoo.com/webservice/v1/symbols/allcurrencies/quote?format=json";
        public FxRateYahoo_Json.allcurrencies_quote_API PriceData_ { get; set; }
        public class ThisFxRataData : FxRateProvider.FxRataData
        {            

            public ThisFxRataData(Currency target_currency, Currency base_currency) : base("yahoofxrate", target_currency, base_currency)
            {
                              

            }
        }
        public FxRateYahoo()
        {
            ExtractCurrency_ = new String[] { "KRW", "EUR", "JPY", "GBP", "CNH", "CNY"};
        }
        /// <summary>
        /// This method is async void, so callers such as timer_tick regain control at the first
        /// await and cannot observe completion or errors. Every failure is therefore handled by the
        /// catch below.
        /// </summary>
        public async override void data_refresh(bool force = false)
        {            
            try
            {
                System.Net.Http.HttpResponseMessage Resp = await client.GetAsync(api_url);
                System.IO.Stream stream = await Resp.Content.ReadAsStreamAsync();
                if (stream != null)
                {
                    System.IO.StreamReader reader = new System.IO.StreamReader(stream);
                    PriceData_ = Newtonsoft.Json.JsonConvert.DeserializeObject<FxRateYahoo_Json.allcurrencies_quote_API>(reader.ReadToEnd());
                    foreach (var resource in PriceData_.list.resources)
                    {
                        var name = resource.resource.fields.name;
                        if (StringUtil.ContainsAny(name, ExtractCurrency_) )
                        {
                            // Entries are created once per name and kept, so later refreshes
                            // update the same entry in place.
                            if (!FxRataDataDic_.ContainsKey(name))
                            {
                                // A name such as "USD/KRW" splits into "USD" and "KRW". The part
                                // before the slash is the target currency and the part after it is
                                // the base. A name without a slash throws IndexOutOfRangeException
                                // at the next lookups, which the catch turns into a log line.
                                var base_currency_and_target_currency = resource.resource.fields.name.Split('/');
                                var target_currency = MainViewModel.CurrencyManager_.CurrencyDic_[base_currency_and_target_currency[0]];
                                var base_currency = MainViewModel.CurrencyManager_.CurrencyDic_[base_currency_and_target_currency[1]];

                                FxRataDataDic_[resource.resource.fields.name] = new ThisFxRataData(target_currency, base_currency);                               
                            }
                            FxRataDataDic_[resource.resource.fields.name].Name_ = resource.resource.fields.name;
                            FxRataDataDic_[resource.resource.fields.name].LastPrice_.Value_ = Convert.ToDouble(resource.resource.fields.price);                            
                        }
                    }
                    // Raised once after the whole list is processed, and only when a stream was
                    // obtained. An exception anywhere above skips it and leaves the entries of
                    // this batch that were reached before the error already updated.
                    RaiseDataRefreshed();
                }                                
            }
            catch (Exception e)
            {
                MainViewModel.LogViewModel_.addOutput("yahoofxrate : "+ e.Message);
            }
            
        }

        public override void timer_tick(object sender, EventArgs e)
        {
            data_refresh();
        }
        /// <summary>
        /// For a USD target the quote comes by direct key, so base KRW gives "yahoofxrate_USD_KRW".
        /// Any other pair, such as EUR against KRW, first checks QuoteDic_ for "EUR_KRW_compfx_".
        /// Otherwise it combines the USD/EUR and USD/KRW quotes from DataFeedingManager_ into a
        /// CompositeFxRateQuote under that key. This method does not store that quote itself.
        /// </summary>
        public override Quote GetFxRateQuote(Currency target_currency, Currency base_currency)
        {
            String key;
            if (target_currency.Symbol_ == "USD")
            {
                key = "yahoofxrate_USD_" + base_currency.Symbol_;
                return MainViewModel.DataFeedingManager_.GetFxRateQuote(key, target_currency, base_currency);
            }
            
            var comp_fx_rate_key = target_currency.Symbol_ + "_" + base_currency.Symbol_ + "_compfx_";

            if (MainViewModel.DataFeedingManager_.QuoteDic_.ContainsKey(comp_fx_rate_key) == true)
            {
                return MainViewModel.DataFeedingManager_.QuoteDic_[comp_fx_rate_key];
            }
            var base_currency_USD = MainViewModel.CurrencyManager_.CurrencyDic_["USD"];
            var target_currency_key = QuoteKey.FxRate.FxRateYahoo.GetKey(base_currency_USD.Type_, target_currency.Type_);
            var base_currency_key = QuoteKey.FxRate.FxRateYahoo.GetKey(base_currency_USD.Type_, base_currency.Type_);
            
            CompositeFxRateQuote c_quote = new CompositeFxRateQuote(comp_fx_rate_key,
                MainViewModel.DataFeedingManager_.GetFxRateQuote(target_currency_key, base_currency_USD, target_currency),
                MainViewModel.DataFeedingManager_.GetFxRateQuote(base_currency_key, base_currency_USD, base_currency)
            );
                            
            return c_quote;
        }


        /// <summary>
        /// Any exception during serialization, for instance while PriceData_ is still null, becomes
        /// an object whose single "error" field holds the message, so callers always receive a
        /// JObject.
        /// </summary>
        public override Newtonsoft.Json.Linq.JObject exportdata_json()
        {
            try
            {
                return Newtonsoft.Json.Linq.JObject.FromObject(PriceData_);

            }
            catch (Exception e)
            {
                var jsonObject = new Newtonsoft.Json.Linq.JObject();
                jsonObject["error"] = e.Message;
                return jsonObject;
            }
        }
        /// <summary>
        /// Only replaces the PriceData_ snapshot. FxRataDataDic_ and subscribers are untouched
        /// until the next data_refresh.
        /// </summary>
        public override void importdata_json(Newtonsoft.Json.Linq.JObject jobj)
        {
            PriceData_ = jobj.ToObject<FxRateYahoo_Json.allcurrencies_quote_API>();
        }

    }
    public class FxRateYahoo_Json
    {

        public FxRateYahoo_Json()
        { }
        /// <summary>
        /// Mirrors the response nesting list, then resources, then resource, then fields.
        /// Newtonsoft matches properties by name, so these names must keep the JSON field
        /// spellings.
        /// </summary>
        public class allcurrencies_quote_API
        {
            public List list { get; set; }
            public class Meta
            {
                public String type { get; set; }
                public int start { get; set; }
                public int count { get; set; }
            }

            public class Fields
            {
                public String name { get; set; }
                /// <summary>
                /// Kept as text and converted to double only in data_refresh.
                /// </summary>
                public String price { get; set; }
                public String symbol { get; set; }
                public String ts { get; set; }
                public String type { get; set; }
                public DateTime utctime { get; set; }

                public String volume { get; set; }
            }

            public class Resource2
            {
                public String classname { get; set; }

                public Fields fields { get; set; }


            }
            public class Resource
            {
                public Resource2 resource { get; set; }
                
            }
            public class List
            {
                public Meta meta { get; set; }
                public List<Resource> resources { get; set; }
            }


        }
    }
}
