/*
 * Quote tied to a base currency that its private setter keeps fixed after construction; the
 * constructor also resets TimeStamp_ to 0.0.
 */
using System;
using System.Reactive.Linq;

namespace BrareFen
{
    public class SimpleQuote : Quote
    {
        public Currency BaseCurrency_ { get; private set; }

        public SimpleQuote(string key, Currency baseCurrency) : base(key)
        {
            TimeStamp_ = 0.0;
            this.BaseCurrency_ = baseCurrency;
        }

        #region Implement Abstract Method
        public override void data_refresh(bool force)
        {
            throw new NotImplementedException();
        }
        #endregion // Implement Abstract Method
    }
}
