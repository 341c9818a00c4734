/*
 * Ties Coinone's price feed, balance feed and API key setting into one exchange object. The
 * constructor registers BTC, ETH and LTC, takes the shared CoinoneSetting from the setting
 * manager, and hands that same instance to the balance feed. Refreshes, whether from the timer or
 * called directly, fan out to both feeds. Default quotes are looked up from the data feeding
 * manager by a key built from coin, field and base currency type. Only the price data is exported.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

using BrareFen;

using System.Net.Http;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using System.Resources;

using System.Windows.Media.Animation;

namespace BrareFen
{
    /// <summary>
    /// Shapes of the JSON replies from Coinone's private API, filled by Newtonsoft deserialization.
    /// </summary>
    public class Coinone_Json
    {
        /// <summary>
        /// Reply of the balance request: result "success" (else "error" with error_code), and one
        /// entry per currency, its amounts as strings.
        /// </summary>
        public class balance_API
        {
            public string result { get; set; }
            public string error_code { get; set; }
            public List<Balance_Json> balances { get; set; }

            public class Balance_Json
            {
                public string currency { get; set; }
                public string available { get; set; }
                public string limit { get; set; }
            }
        }
    }

    public class Coinone : CryptoExchange
    {
        public Coinone()
            :base()
        {
            DefinedCoinCodes_.Add("BTC");
            DefinedCoinCodes_.Add("ETH");
            DefinedCoinCodes_.Add("LTC");

            // The setting must already be registered under CoinoneSetting.key before this runs,
            // and the cast assumes that entry is a CoinoneSetting.
            CoinoneSetting_ = (CoinoneSetting)MainViewModel.SettingManager_.SettingVMDic_[CoinoneSetting.key];
            CoinonePrice_ = new CoinonePrice();
            // The balance feed gets the same setting instance, so keys that load later are seen by
            // it without rewiring.
            CoinoneBalance_ = new CoinoneBalance(CoinoneSetting_);
        }
        public CoinonePrice CoinonePrice_ { get; set; }
        public CoinoneBalance CoinoneBalance_ { get; set; }
        public CoinoneSetting CoinoneSetting_ { get; set; }

        public static readonly string Name = "coinone";

        public override void data_refresh(bool force = false)
        {
            // Both calls start async work and return at once, so the two requests run side by side
            // and neither is finished when this method returns.
            CoinonePrice_.data_refresh(force);
            CoinoneBalance_.data_refresh(force);
        }

        public override void timer_tick(object sender, EventArgs e)
        {
            // Not forced, so each feed only fetches while its data is being consumed.
            data_refresh(false);
        }

        public override Quote GetDefaultLastQuote(string coin, Currency baseCurrency)
        {
            return MainViewModel.DataFeedingManager_.GetSimpleQuote
                (QuoteKey.Price.CoinonePrice.GetKey(coin, QuoteKey.Price.Field.Last, baseCurrency.Type_), baseCurrency);
        }

        public override Quote GetDefaultTradeAmountQuote(string coin, Currency baseCurrency)
        {
            return MainViewModel.DataFeedingManager_.GetSimpleQuote
                (QuoteKey.Price.CoinonePrice.GetKey(coin, QuoteKey.Price.Field.TradeAmount, baseCurrency.Type_), baseCurrency);
        }

        public override JObject exportdata_json()
        {
            var jobj = new JObject();
            // The balance is left out, so exported data holds only the "price" entry.
            jobj["price"] = CoinonePrice_.exportdata_json();
            return jobj;
        }

        public override void importdata_json(JObject jobj)
        {
        }
    }
}
