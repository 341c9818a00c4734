/*
 * Base for mining pool sources: subclasses implement data_refresh and call RaiseDataRefreshed, and
 * timer_tick runs an unforced refresh.
 */
using System;
namespace BrareFen
{
	public abstract class MiningPool : IDataRefresh
	{
		public enum Type
		{
			Miningpoolhub, Ethermine
		}
		public event EventHandler DataRefreshed;
		public abstract void data_refresh(bool force);
		protected void RaiseDataRefreshed()
		{
			var handler = DataRefreshed;
			if (handler != null)
				handler(this, EventArgs.Empty);
		}

		/// <summary>
		/// True while any handler is subscribed.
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
