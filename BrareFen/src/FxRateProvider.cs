/*
 * Declares an abstract base for exchange-rate sources that keeps a set of defined rate names and a
 * table of per-pair entries, each holding a quote obtained from the shared data-feeding manager.
 * Subclasses supply the refresh, timer handler, quote lookup and JSON import and export, and call
 * RaiseDataRefreshed to notify listeners after new data arrives.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;

namespace BrareFen
{
    public class FxRateECB
    {
        public FxRateECB()
        {

        }
    }
    public abstract class FxRateProvider : IDataRefresh, ITimerTick, IJsonExportData, IJsonImportData
    {
        public HashSet<String> DefinedFxRates_ { get; set; }
        public class FxRataData
        {
            /// <summary>
            /// The quote is fetched through a key built from the owner and both currency types, so
            /// entries with the same owner and pair ask the feeding manager with the same key;
            /// Name_ is left unset here.
            /// </summary>
            public FxRataData(string owner, Currency target_currency, Currency base_currency)
            {
                LastPrice_ = MainViewModel.DataFeedingManager_.GetFxRateQuote(QuoteKey.FxRate.GetKey(owner, target_currency.Type_, base_currency.Type_),
                    target_currency, base_currency);
            }
            public string Name_ { get; set; }
            public FxRateQuote LastPrice_ { get; set; }
        }

        public ObservableDictionary<string, FxRataData> FxRataDataDic_ { get; set; }
        public enum Type
        {
            Yahoo
        }

        public FxRateProvider()
        {
            DefinedFxRates_ = new HashSet<string>();
            FxRataDataDic_ = new ObservableDictionary<String, FxRataData>();
        }
        public abstract void data_refresh(bool force);
        public event EventHandler DataRefreshed;
        /// <summary>
        /// The null-conditional invoke means raising with no subscribers does nothing.
        /// </summary>
        protected void RaiseDataRefreshed()
        {
            DataRefreshed?.Invoke(this, EventArgs.Empty);
        }
        public abstract void timer_tick(object sender, EventArgs e);

        /// <summary>
        /// Resolves both currency codes through the currency manager's dictionary and delegates to
        /// the abstract overload that takes Currency objects.
        /// </summary>
        public Quote GetFxRateQuote(string target_currency_str, string base_currency_str)
        {
            return GetFxRateQuote(MainViewModel.CurrencyManager_.CurrencyDic_[target_currency_str], MainViewModel.CurrencyManager_.CurrencyDic_[base_currency_str]);
        }
        public abstract Quote GetFxRateQuote(Currency target_currency, Currency base_currency);

        public abstract Newtonsoft.Json.Linq.JObject exportdata_json();

        public abstract void importdata_json(Newtonsoft.Json.Linq.JObject jobj);
    }
}
