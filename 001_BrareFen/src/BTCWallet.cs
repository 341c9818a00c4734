using System.Collections.ObjectModel;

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
        
        /// <summary>
        /// This override checks neither force nor isNowConsuming_. It sets every row's Balance_
        /// from totalBalance.
        /// </summary>
        public override void data_refresh(bool force)
        {
            double totalBalance = 0;

            foreach(WalletViewModel.WalletData wallet in this.ThisWalletDataList_)
            {
                wallet.Balance_ = totalBalance;
            }

            // Raised on every call, even when the list is empty.
            this.RaiseDataRefreshed();
        }
    }
}
