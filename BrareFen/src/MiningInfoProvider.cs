using System;

namespace BrareFen
{
    /// <summary>
    /// Base of the mining information sources, refreshed from the medium-frequency timer.
    /// </summary>
    public abstract class MiningInfoProvider : IDataRefresh, ITimerTick
    {
        public event EventHandler DataRefreshed;
        public abstract void data_refresh(bool force);

        protected void RaiseDataRefreshed()
        {
            DataRefreshed?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// True while at least one handler is attached to DataRefreshed.
        /// </summary>
        public bool isNowConsuming_
        {
            get { return DataRefreshed != null; }
        }

        public void timer_tick(object sender, EventArgs e)
        {
            data_refresh(false);
        }
    }
}
