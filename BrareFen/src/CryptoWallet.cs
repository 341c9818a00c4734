/*
 * Base for per-coin wallets: subclasses fetch balances in data_refresh and then raise
 * DataRefreshed, and the static GetWallet methods pick the subclass for a coin. A wallet counts as
 * consuming while any handler is attached to DataRefreshed, and timer_tick asks for an unforced
 * refresh, which the shown subclasses skip unless the wallet is consuming.
 */
using System;

namespace BrareFen
{
    public abstract class CryptoWallet : IDataRefresh
    {
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        public event EventHandler DataRefreshed;

        protected void RaiseDataRefreshed()
        {
            if (DataRefreshed != null)
            {
                DataRefreshed(this, EventArgs.Empty);
            }
        }

        public bool isNowConsuming_
        {
            get
            {
                return DataRefreshed != null;
            }
        }

        public void timer_tick(object sender, EventArgs e)//Subscription 일 필요는 없을듯
        {
            this.data_refresh(false);
        }

        public abstract void data_refresh(bool force);

        public static CryptoWallet GetWallet(string coin)
        {
            Enums.Coin eCoin = Enums.Coin.BTC;
            // Parsing ignores case. A failed parse sets eCoin to the enum's default value,
            // replacing the BTC assigned above.
            Enum.TryParse<Enums.Coin>(coin, true, out eCoin);
            return CryptoWallet.GetWallet(eCoin);
        }

        public static CryptoWallet GetWallet(Enums.Coin coin)
        {
            // Only ETH gives an ETHWallet; every other value gives a BTCWallet.
            switch (coin)
            {
                case Enums.Coin.BTC:
                    return new BTCWallet();
                case Enums.Coin.ETH:
                    return new ETHWallet();
                default:
                    return new BTCWallet();
            }
        }
    }
}
