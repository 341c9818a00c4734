/*
 * Abstract base for balance sources: subclasses implement data_refresh and call RaiseDataRefreshed
 * to notify subscribers.
 */
using System;

namespace BrareFen
{
    public abstract class CryptoBalance : IDataRefresh
    {
        public abstract void data_refresh(bool force);
        public event EventHandler DataRefreshed;

        protected void RaiseDataRefreshed()
        {
            DataRefreshed?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// True while at least one handler is attached to DataRefreshed.
        /// </summary>
        public bool isNowConsuming_
        {
            get
            {
                if (DataRefreshed == null)
                    return false;
                return true;
            }
        }
    }
}
