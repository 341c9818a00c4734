/*
 * Wraps a BTCWallet for the wallet pane: it keeps the wallet rows as JSON in Akavache's
 * user-account cache and values each row in won from the Upbit BTC last-trade quote. The wallet
 * fetches balances and raises DataRefreshed; the view attaches DataRefreshed below to that event,
 * so each completed fetch recomputes every row's BalanceEvaluation_.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Reactive.Linq;
using System.Windows.Controls;
using Akavache;
using Newtonsoft.Json;

namespace BrareFen
{
    public class BTCWalletViewModel : WalletViewModel
    {
        public BTCWallet Wallet_ { get; set; }

        public BTCWalletViewModel(BTCWallet wallet)
        {
            this.Wallet_ = wallet;
            // The wallet's list is shared, so new wallets, the grid and saving see the same rows.
            this.WalletDataList_ = this.Wallet_.ThisWalletDataList_;
            this.NewWalletCommand_ = new NewItemPopupWindowCommand<WalletData>(new NewCryptoWalletViewModel(this));
            this.BaseCurrency_ = MainViewModel.CurrencyManager_.CurrencyDic_["KRW"];
            // BaseCurrency_ must be set before set_quote, which builds the quote key from its
            // Type_.
            this.set_quote();
        }

        public Quote Price_ { get; set; }

        public Currency BaseCurrency_ { get; set; }

        public override Control view()
        {
            BTCWalletView view = new BTCWalletView();
            view.setViewModel(this);
            return view;
        }

        public override void save_wallets()
        {
            // The list is serialized to a JSON string and that string is stored, so load_wallets
            // reads it back as a string and deserializes it itself.
            var json = JsonConvert.SerializeObject(this.Wallet_.ThisWalletDataList_);
            BlobCache.UserAccount.InsertObject("user_btc_wallets", json);
        }

        public override async void load_wallets()
        {
            try
            {
                // Cleared before the read, so a repeated load does not duplicate rows. Akavache
                // throws KeyNotFoundException when nothing was saved yet; that case is ignored and
                // the list stays empty.
                this.Wallet_.ThisWalletDataList_.Clear();
                var json = await BlobCache.UserAccount.GetObject<string>("user_btc_wallets");
                ObservableCollection<TotalWalletViewModel.ThisWalletData> wallets = JsonConvert.DeserializeObject<ObservableCollection<TotalWalletViewModel.ThisWalletData>>(json);
                foreach (TotalWalletViewModel.ThisWalletData data in wallets)
                {
                    this.Wallet_.ThisWalletDataList_.Add(data);
                }

            }
            catch (KeyNotFoundException)
            {

            }
            catch (Exception ex)
            {
                MainViewModel.LogViewModel_.addOutput(ex.Message);
            }
        }

        public void DataRefreshed(object sender, EventArgs e)
        {
            this.data_refresh(false);
        }

        public override void data_refresh(bool force)
        {
            // Example: 0.5 BTC at a last price of 60,000,000 won gives a BalanceEvaluation_ of
            // 30,000,000. force is not used here.
            foreach (WalletData wallet in this.Wallet_.ThisWalletDataList_)
            {
                // Balance_ is in BTC (the wallet divides the satoshi by 1e8).
                wallet.BalanceEvaluation_ = this.Price_.Value_ * wallet.Balance_;
            }
        }

        public override void set_quote()
        {
            this.Price_ = MainViewModel.DataFeedingManager_.GetSimpleQuote(QuoteKey.Price.UpbitPrice.GetKey("BTC", QuoteKey.Price.Field.Last, this.BaseCurrency_.Type_), this.BaseCurrency_);
        }
    }
}
