/*
 * Quote identified only by its key, with TimeStamp_ reset to 0.0 on construction.
 */
using System;

namespace BrareFen
{
    public class ValueQuote : Quote
    {
        public ValueQuote(string key) : base(key)
        {
            TimeStamp_ = 0.0;
        }

        #region Implement Abstract Method
        public override void data_refresh(bool force)
        {
            throw new NotImplementedException();
        }
        #endregion // Implement Abstract Method
    }
}
