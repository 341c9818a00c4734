using System.Collections.ObjectModel;
using System.Net.Http;

namespace BrareFen
{
    public class BTCWallet : CryptoWallet
    {
        public BTCWallet()
        {
            // The wallet pane shares this list; timer refreshes before the pane opens find no rows.
            ThisWalletDataList_ = new ObservableCollection<WalletViewModel.WalletData>();
        }

        public ObservableCollection<WalletViewModel.WalletData> ThisWalletDataList_ { get; set; } 

        protected static readonly HttpClient client = new HttpClient();
        // A public block explorer's address API: the confirmed balance of the address that
        // follows, in satoshi, as plain text.
        public string api_url = "https://blockchain.info/q/addressbalance/";

        public override async void data_refresh(bool force)
        {
            // Timer ticks are skipped while no view listens. force = true refreshes anyway.
            if (this.isNowConsuming_ == false && force == false)
                return;

            try
            {
                foreach (WalletViewModel.WalletData wallet in this.ThisWalletDataList_)
                {
                    wallet.Balance_ = double.Parse(await client.GetStringAsync(api_url + wallet.Address_)) / 1e8;
                }
                // An exception stops the loop. Balances set before it stay, and DataRefreshed is
                // not raised.
                this.RaiseDataRefreshed();
            }
            catch (System.Exception ex)
            {
                MainViewModel.LogViewModel_.addOutput("BTC Wallet - " + ex.Message);
            }
        }
    }
}
