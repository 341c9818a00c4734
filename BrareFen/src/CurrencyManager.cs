/*
 * Holds a symbol-keyed table of Currency objects and a main FX rate provider taken from the shared
 * DataFeedingManager. initialize must run once, and only after DataFeedingManager has registered
 * its FX providers.
 */
using System;
using System.Collections.Generic;

namespace BrareFen
{
    public class CurrencyManager : IDataRefresh
    {
        public Dictionary<string, Currency> CurrencyDic_ { get; set; }
        public FxRateProvider MainFxRateProvider_ { get; set; }

        public static readonly string DefaultFxRateProviderName_ = "yahoo";

        public CurrencyManager()
        {
            CurrencyDic_ = new Dictionary<string, Currency>();
        }

        public void initialize()
        {
            // Dictionary.Add throws ArgumentException on a duplicate key, so a second call to
            // initialize fails at this first entry.
            CurrencyDic_.Add("KRW", new KRWCurrency());
            CurrencyDic_.Add("USD", new USDCurrency());
            CurrencyDic_.Add("USDT", new USDTCurrency());
            CurrencyDic_.Add("BNB", new BNBCurrency());
            CurrencyDic_.Add("BTC", new BTCCurrency());
            CurrencyDic_.Add("ETH", new ETHCurrency());
            CurrencyDic_.Add("EUR", new EURCurrency());
            CurrencyDic_.Add("JPY", new JPYCurrency());
            CurrencyDic_.Add("GBP", new GBPCurrency());
            CurrencyDic_.Add("CNH", new CNHCurrency());
            CurrencyDic_.Add("CNY", new CNYCurrency());
            CurrencyDic_.Add("XMR", new XMRCurrency());
            CurrencyDic_.Add("OKB", new OKBCurrency());
            CurrencyDic_.Add("HT", new HTCurrency());
            CurrencyDic_.Add("BCH", new BCHCurrency());
            CurrencyDic_.Add("CAD", new CADCurrency());
            CurrencyDic_.Add("BTS", new BTSCurrency());
            CurrencyDic_.Add("QTUM", new QTUMCurrency());

            // Throws KeyNotFoundException if the Yahoo provider is not yet in FxRateProviders_,
            // which is why DataFeedingManager.initialize_fxrateprovider has to run first.
            MainFxRateProvider_ = MainViewModel.DataFeedingManager_.FxRateProviders_[FxRateProvider.Type.Yahoo];
        }

        public void data_refresh(bool force)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Builds a new FxRateQuote on every call from freshly created KRW and USD currencies. The
        /// quote is neither stored in nor read from any dictionary.
        /// </summary>
        public FxRateQuote get_fxrate_quote(Currency.Type currencyType)
        {
            FxRateQuote q = new FxRateQuote("fxtest", new KRWCurrency(), new USDCurrency());

            return q;
        }
    }
}
