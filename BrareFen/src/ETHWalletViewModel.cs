/*
 * Keeps a list of ETH wallet rows, stores it under a fixed key and values each row's balance at
 * the ETH last price in KRW. The constructor gives the wallet the same list instance, sets KRW as
 * the base currency and then fetches the quote. view() builds a view whose setViewModel reloads
 * the stored rows. When the wallet raises DataRefreshed, every row's valuation is computed again.
 */
using System.Linq;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Xml.Serialization;
using System;

namespace BrareFen
{
    public class ETHWalletViewModel : WalletViewModel
    {
        /// <summary>
        /// save_wallets and load_wallets both use this key, so changing it makes lists saved under
        /// the old key no longer load.
        /// </summary>
        public static readonly string key = "eth_wallets";

        Quote price_;

        public ETHWallet Wallet_ { get; set; }

        public ETHWalletViewModel(ETHWallet wallet)
        {
            Wallet_ = wallet;
            NewWalletCommand_ = new NewItemPopupWindowCommand<WalletViewModel.WalletData>(new NewCryptoWalletViewModel(this));

            // The wallet writes balances into these same row objects, so the rows shown and saved
            // carry its updates.
            Wallet_.WalletDataList_ = WalletDataList_;

            // This must come before set_quote, which reads BaseCurrency_ for both the quote key
            // and the currency.
            BaseCurrency_ = MainViewModel.CurrencyManager_.CurrencyDic_["KRW"];

            set_quote();
        }

        public Quote Price_
        {
            get { return price_; }
            set
            {
                // Notification is raised only when a different value is assigned. Calling
                // set_quote again with an equal quote stays silent.
                if (price_ != value)
                {
                    price_ = value;
                    RaisePropertyChanged("Price_");
                }
            }
        }

        public Currency BaseCurrency_ { get; set; }

        public override Control view()
        {
            var view = new ETHWalletView();
            view.setViewModel(this);

            return view;
        }

        public override void save_wallets()
        {
            // ToList passes the key manager a separate list, so later edits to the live rows do
            // not change the value handed over.
            MainViewModel.KeyManager_.set_key(key, WalletDataList_.ToList());
        }

        /// <summary>
        /// Replaces the rows with the stored list; it runs each time a view is built.
        /// </summary>
        public async override void load_wallets()
        {
            // Clearing first means each call replaces the rows instead of appending duplicates.
            // When nothing is stored under the key, the list stays empty.
            WalletDataList_.Clear();
            var load_data = await MainViewModel.KeyManager_.get_key<List<TotalWalletViewModel.ThisWalletData>>(ETHWalletViewModel.key);

            if (load_data != null)
            {
                foreach (var a in load_data)
                {
                    WalletDataList_.Add(a);
                }
            }
        }

        public override void data_refresh(bool force)
        {
            foreach (var a in WalletDataList_)
            {
                // Balance_ is in ether (the wallet divides the wei by Eth_Wei), e.g. 2 ether at a
                // price of 300000 gives 600000 in the base currency. Price_ must be set or this
                // throws.
                a.BalanceEvaluation_ = Price_.Value_ * a.Balance_;
            }
        }

        public override void set_quote()
        {
            // The key combines the "ETH" symbol, the last-price field and the base currency type.
            Price_ = MainViewModel.DataFeedingManager_.GetSimpleQuote(QuoteKey.Price.UpbitPrice.GetKey("ETH", QuoteKey.Price.Field.Last, BaseCurrency_.Type_), BaseCurrency_);
        }

        internal void Wallet__DataRefreshed(object sender, EventArgs e)
        {
            // The force flag is passed as false; data_refresh recomputes every row whatever its
            // value.
            data_refresh(false);
        }
    }
}
