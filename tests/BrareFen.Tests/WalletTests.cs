using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Xunit;

namespace BrareFen.Tests
{
    public class WalletTests
    {
        /// <summary>
        /// Runs once for the class, before any test reads MainViewModel, so every test shares one
        /// started program and one initialized wallet manager.
        /// </summary>
        static WalletTests()
        {
            ProgramStart.Run();
            // What the MainViewModel constructor does next.
            MainViewModel.WalletManager_.initialize();
        }

        // What NewItemPopupWindowCommand does once its dialog is confirmed.
        static void add_wallet(WalletViewModel vm, string name, string address)
        {
            // The cast throws if the command's editor is not a NewCryptoWalletViewModel.
            var editor = (NewCryptoWalletViewModel)vm.NewWalletCommand_.ViewModel_;
            editor.NewItem_.Name_ = name;
            editor.NewItem_.Address_ = address;
            editor.add_new_item();
            // Saving here lets a later load_wallets read the wallet back.
            vm.save_wallets();
        }

        [Fact]
        public void EthWalletKeepsItsAddressesAndPricesTheirBalancesInWon()
        {
            var vm = (ETHWalletViewModel)MainViewModel.GetViewModel("ETH Wallet");
            add_wallet(vm, "small", "0x01");
            add_wallet(vm, "large", "0x02");

            // A second view model over the same wallet can only see what the first one saved.
            var loaded = new ETHWalletViewModel(vm.Wallet_);
            loaded.load_wallets();
            // The list fills only after load_wallets returns, so the test waits. SpinUntil gives
            // up after 5 s, and the assert below then fails instead of hanging.
            SpinWait.SpinUntil(() => loaded.WalletDataList_.Count == 2, 5000);
            Assert.Equal(new[] { "0x01", "0x02" }, loaded.WalletDataList_.Select(w => w.Address_));

            // eth_getBalance replies of 2 ETH and 12.5 ETH (above long.MaxValue wei), each read as
            // ETHWallet.data_refresh reads it.
            var hex = new[] { "0x1bc16d674ec80000", "0xad78ebc5ac620000" };
            // Each balance is wei divided by Eth_Wei, so the two replies give 2.0 and 12.5.
            for (int i = 0; i < 2; i++)
            {
                var reply = JsonConvert.DeserializeObject<MyEtherwalletJsonRpc.resultObj>("{'jsonrpc':'2.0','id':1,'result':'" + hex[i] + "'}");
                loaded.WalletDataList_[i].Balance_ = MyEtherwalletJsonRpc.eth_getBalance.to_wei(reply) / SystemVariables.Eth_Wei;
            }
            var krw = MainViewModel.CurrencyManager_.CurrencyDic_["KRW"];
            // At 4,000,000 KRW per ETH: 2 × 4,000,000 = 8,000,000 and 12.5 × 4,000,000 =
            // 50,000,000.
            MainViewModel.DataFeedingManager_.CryptoExchanges_["upbit"].GetDefaultLastQuote("ETH", krw).Value_ = 4000000;
            loaded.data_refresh(false);

            Assert.Equal(new[] { 2.0, 12.5 }, loaded.WalletDataList_.Select(w => w.Balance_));
            Assert.Equal(new[] { 8000000.0, 50000000.0 }, loaded.WalletDataList_.Select(w => w.BalanceEvaluation_));
        }

        [Fact]
        public void EthWalletLoadedTwiceListsEachWalletOnce()
        {
            var vm = new ETHWalletViewModel(new ETHWallet());
            vm.WalletDataList_.Add(new WalletViewModel.WalletData { Name_ = "hot", Address_ = "0x03" });
            vm.save_wallets();

            // Loading twice must not duplicate the saved entry.
            vm.load_wallets();
            vm.load_wallets();
            SpinWait.SpinUntil(() => vm.WalletDataList_.Count > 0, 5000);

            Assert.Equal(new[] { "0x03" }, vm.WalletDataList_.Select(w => w.Address_));
        }

        /// <summary>
        /// A local server stands in for the block explorer: 1.5 BTC (in satoshi) at the address.
        /// </summary>
        [Fact]
        public async Task BtcWalletFetchesEachBalanceAndPricesItInWon()
        {
            // The address is the request path. Only /1Cold gets 150000000 satoshi; any other path
            // gets 0.
            using (var server = new LocalHttpServer(request => request.Url.AbsolutePath == "/1Cold" ? "150000000" : "0"))
            {
                var wallet = new BTCWallet { api_url = server.Address_ };
                wallet.ThisWalletDataList_.Add(new WalletViewModel.WalletData { Name_ = "cold", Address_ = "1Cold" });
                var vm = new BTCWalletViewModel(wallet);
                var krw = MainViewModel.CurrencyManager_.CurrencyDic_["KRW"];
                // 1.5 BTC × 80,000,000 KRW = 120,000,000 KRW.
                MainViewModel.DataFeedingManager_.CryptoExchanges_["upbit"].GetDefaultLastQuote("BTC", krw).Value_ = 80000000;
                // What BTCWalletView does on Loaded.
                wallet.DataRefreshed += vm.DataRefreshed;
                var refreshed = new TaskCompletionSource<bool>();
                // TrySetResult does not throw if DataRefreshed is raised more than once.
                wallet.DataRefreshed += (s, e) => refreshed.TrySetResult(true);
                wallet.data_refresh(false);

                // If 10 s pass first, WhenAny returns the delay task and Assert.Same fails rather
                // than waiting forever.
                Assert.Same(refreshed.Task, await Task.WhenAny(refreshed.Task, Task.Delay(10000)));
                Assert.Equal(1.5, wallet.ThisWalletDataList_.Single().Balance_);
                Assert.Equal(120000000, wallet.ThisWalletDataList_.Single().BalanceEvaluation_);
            }
        }

        [Fact]
        public void BtcWalletPaneSavesAndLoadsItsWalletList()
        {
            var vm = (BTCWalletViewModel)MainViewModel.GetViewModel("BTC Wallet");
            add_wallet(vm, "cold", "1BoatSLRHtKNngkdXEeobR76b53LETtpyT");

            vm.load_wallets();
            SpinWait.SpinUntil(() => vm.Wallet_.ThisWalletDataList_.Count == 1, 5000);

            Assert.Equal("1BoatSLRHtKNngkdXEeobR76b53LETtpyT", vm.Wallet_.ThisWalletDataList_.Single().Address_);
            // The pane's list is the wallet's own list object, not a copy.
            Assert.Same(vm.Wallet_.ThisWalletDataList_, vm.WalletDataList_);
        }
    }
}
