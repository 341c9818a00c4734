/*
 * Quote that records a base and a target currency. The constructor sets both to the same base
 * Currency object, so the two stay identical until TargetCurrency_ is assigned through its public
 * setter.
 */
using System;

namespace BrareFen
{
    public class CurrencyQuote : Quote
    {
        public Currency BaseCurrency_ { get; set; }
        public Currency TargetCurrency_ { get; set; }

        public CurrencyQuote(string key, Currency baseCurrency)
            : base(key)
        {
            this.BaseCurrency_ = baseCurrency; 
            this.TargetCurrency_ = baseCurrency;
        }

        public void set_TargetCurrency(Currency targetCurrency)
        {
        }


        #region Implement Abstract Method
        public override void data_refresh(bool force)
        {
            throw new NotImplementedException();
        }
        #endregion // Implement Abstract Method
    }
}
