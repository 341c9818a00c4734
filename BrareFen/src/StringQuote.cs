/*
 * Quote carrying a text value; its string Value_ hides the base Value_ for callers that hold a
 * StringQuote reference.
 */
using System;

namespace BrareFen
{
    public class StringQuote : Quote
    {
        public StringQuote(string key) : base(key)
        {
        }

        public string Value_
        {
            get { return strValue_; }
            set
            {
                // Assigning an equal string therefore raises no PropertyChanged notification for
                // Value_.
                if (strValue_ != value)
                {
                    strValue_ = value;
                    RaisePropertyChanged("Value_");
                }
            }
        }

        #region Implement Abstract Method
        public override void data_refresh(bool force)
        {
            throw new NotImplementedException();
        }
        #endregion // Implement Abstract Method

        protected string strValue_;
    }
}
