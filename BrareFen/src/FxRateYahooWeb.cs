/*
 * Polls a quote endpoint for a fixed set of currency symbols and keeps one USD-based rate per
 * returned currency in FxRataDataDic_. The constructor builds the symbol list once. Each timer
 * tick runs data_refresh, which deserializes the reply into PriceData_, lets update_fxrates copy
 * every result into the dictionary, then raises DataRefreshed. GetFxRateQuote answers USD pairs by
 * direct key and other pairs with a composite of two USD legs.
 */
using System;
using System.Linq;
//https://query1.finance.yahoo.com/v7/finance/quote?symbols=KRW=X,EUR=X,JPY=X,GBP=X,CNH=X,CNY=X
//https://query1.finance.yahoo.com/v7/finance/quote?symbols=GBPKRW=X
//https://query1.finance.yahoo.com/v7/finance/quote?symbols=AMD,CMG,DOW,INTC,KO,MCD,LE,SE,JPY=X,GBPJPY=X
//https://query1.finance.yahoo.com/v7/finance/quote_type?region=KR&symbols=KRW=X
//https://query2.finance.yahoo.com/v7/finance/chart/GBPKRW?region=KR&lang=ko-KR&includePrePost=false&interval=2m&range=1d&corsDomain=kr.finance.yahoo.com&.tsrc=finance
namespace BrareFen
{
    public class FxRateYahooWeb : FxRateProvider
    {
        protected static readonly System.Net.Http.HttpClient client = new System.Net.Http.HttpClient();
        //원,달러,유로,엔화,파운드,위안,위안화		
        public String[] ExtractCurrency_ { get; set; }
        public String api_url = "https://query1.finance.yahoo.com/v7/finance/quote?symbols=";        
        public String currency_list_str_ {get; set;}

        public FxRateYahooWeb_Quote_Json PriceData_ { get; set; }
        public class ThisFxRataData : FxRateProvider.FxRataData
        {
            public ThisFxRataData(Currency target_currency, Currency base_currency) : base("yahoofxrate", target_currency, base_currency)
            {

            }
        }
        public FxRateYahooWeb()
        {
            ExtractCurrency_ = new String[] { "KRW", "EUR", "JPY", "GBP", "CNH", "CNY" };
            // Builds the query tail "KRW=X,EUR=X,JPY=X,GBP=X,CNH=X,CNY=X", which is appended to
            // api_url on every request. Changing ExtractCurrency_ later does not rebuild it.
            currency_list_str_ = String.Join(",", ExtractCurrency_.Select(x => x + "=X"));
        }        
        /// <summary>
        /// This method is async void, so timer_tick does not wait for it. Failures surface only
        /// through the log line in the catch.
        /// </summary>
        public async override void data_refresh(bool force = false)
        {
            try
            {
                string target_url = api_url + currency_list_str_;                
                System.Net.Http.HttpResponseMessage Resp = await client.GetAsync(target_url);
                System.IO.Stream stream = await Resp.Content.ReadAsStreamAsync();
                if (stream != null)
                {
                    System.IO.StreamReader reader = new System.IO.StreamReader(stream);
                    PriceData_ = Newtonsoft.Json.JsonConvert.DeserializeObject<FxRateYahooWeb_Quote_Json>(reader.ReadToEnd());
                    update_fxrates();
                }
                // Raised even when no stream was read, but not when any step above throws.
                RaiseDataRefreshed();
            }
            catch (Exception e)
            {
                MainViewModel.LogViewModel_.addOutput("yahoofxrate : " + e.Message);
            }
        }

        /// <summary>
        /// Copies each currency of PriceData_ into FxRataDataDic_ and its quote.
        /// </summary>
        public void update_fxrates()
        {
            foreach (var result in PriceData_.quoteResponse.result)
            {
                // Results are keyed by currency code alone, so each code keeps one entry whose
                // target is USD and whose base is that code. The entry is created on first sight
                // and updated in place afterwards.
                var target_key = result.currency ;
                if (!FxRataDataDic_.ContainsKey(target_key))
                {
                    var target_currency = MainViewModel.CurrencyManager_.CurrencyDic_["USD"];
                    // Throws KeyNotFoundException if the service returns a currency code
                    // absent from CurrencyDic_; the catch of data_refresh logs it and skips
                    // RaiseDataRefreshed for the whole batch.
                    var base_currency = MainViewModel.CurrencyManager_.CurrencyDic_[result.currency];
                    FxRataDataDic_[target_key] = new ThisFxRataData(target_currency, base_currency);
                }
                FxRataDataDic_[target_key].Name_ = result.currency;
                FxRataDataDic_[target_key].LastPrice_.Value_ = result.regularMarketPrice;
            }
        }

        public override void timer_tick(object sender, EventArgs e)
        {
            data_refresh();
        }
        /// <summary>
        /// A USD target uses "yahoofxrate_USD_" plus the base symbol, for example
        /// "yahoofxrate_USD_JPY". For another pair such as GBP against JPY, a cached
        /// "GBP_JPY_compfx_" quote in QuoteDic_ is returned. Otherwise a CompositeFxRateQuote is
        /// built from the USD/GBP and USD/JPY quotes requested from DataFeedingManager_, and this
        /// method does not store it.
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
        /// When PriceData_ cannot be serialized, returns an object whose single "error" field
        /// carries the message, so callers always get a JObject.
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
        /// Sets only PriceData_. update_fxrates is not run, so FxRataDataDic_ keeps its values
        /// until the next download.
        /// </summary>
        public override void importdata_json(Newtonsoft.Json.Linq.JObject jobj)
        {
            PriceData_ = jobj.ToObject<FxRateYahooWeb_Quote_Json>();
        }

    }
}
