/*
 * Base class for exchange adapters. Each adapter must refresh, handle timer ticks, and export and
 * import JSON, and the constructor gives every instance empty coin collections. The default quote
 * getters return NullQuote, so an exchange that does not override them gives an empty quote rather
 * than failing.
 */
using System;
using System.Collections.Generic;

namespace BrareFen
{
    public abstract class CryptoExchange :IDataRefresh, ITimerTick, IJsonExportData, IJsonImportData
    {
        public HashSet<string> DefinedCoinCodes_ { get; set; }
        public Dictionary<string, Coin> Coins_ { get; set; }
        public abstract void data_refresh(bool force = false);
        public abstract void timer_tick(object sender, EventArgs e);

        public abstract Newtonsoft.Json.Linq.JObject exportdata_json();
        public abstract void importdata_json(Newtonsoft.Json.Linq.JObject jobj);

        public CryptoExchange()
        {
            Coins_ = new Dictionary<string, Coin>();
            DefinedCoinCodes_ = new HashSet<string>();
        }

        public virtual Quote GetDefaultLastQuote(string coin, Currency baseCurrency)
        {
            return new NullQuote();
        }
        public virtual Quote GetDefaultTradeAmountQuote(string coin, Currency baseCurrency)
        {
            return new NullQuote();
        }
    }
}
