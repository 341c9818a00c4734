using System.Windows.Controls;

namespace BrareFen
{
    /// <summary>
    /// Editor for one new wallet row. The popup command adds it to the wallet page's list and
    /// saves the list when the dialog is confirmed.
    /// </summary>
    public class NewCryptoWalletViewModel : NewItemViewModel<WalletViewModel.WalletData>
    {
        public NewCryptoWalletViewModel(WalletViewModel walletViewModel)
        {
            WalletViewModel_ = walletViewModel;
            ExistList_ = walletViewModel.WalletDataList_;
            NewItem_ = new TotalWalletViewModel.ThisWalletData();
        }

        /// <summary>
        /// The row the dialog edits. It is the stored row type, so it saves and is removed like a
        /// loaded one.
        /// </summary>
        public TotalWalletViewModel.ThisWalletData NewItem_ { get; set; }

        /// <summary>
        /// Adds the edited row and starts a fresh one for the next dialog.
        /// </summary>
        public override void add_new_item()
        {
            ExistList_.Add(NewItem_);
            NewItem_ = new TotalWalletViewModel.ThisWalletData();
        }

        /// <summary>
        /// Builds a new view on every call, bound to the current NewItem_.
        /// </summary>
        public override Control view()
        {
            var view = new NewCryptoWalletView();
            view.setViewModel(this);
            return view;
        }
    }
}
