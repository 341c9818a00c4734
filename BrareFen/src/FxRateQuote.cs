/*
 * Quote for an exchange rate between a target and a base currency, with Value_ returning value_
 * directly. When both currencies share a symbol, the constructor sets value_ to 1, because
 * converting a currency into itself is an identity rate.
 */
using System;

namespace BrareFen
{
    public class FxRateQuote : Quote
    {
        public Currency TargetCurrency_ { get; set; }
        public Currency BaseCurrency_ { get; set; }

        public FxRateQuote(string key, Currency targetCurrency, Currency baseCurrency)
            : base(key)
        {
            this.BaseCurrency_ = baseCurrency; 
            this.TargetCurrency_ = targetCurrency;
            if (baseCurrency.Symbol_ == targetCurrency.Symbol_)
            {
                this.value_ = 1;
            }
        }



        #region Implement Abstract Method
        public override void data_refresh(bool force)
        {
            throw new NotImplementedException();
        }
        #endregion // Implement Abstract Method

        public override double Value_
        {
            get
            {
                return value_;
            }
        }
    }
}
