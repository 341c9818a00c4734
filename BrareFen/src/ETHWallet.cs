/*
 * Reads ETH balances through an eth_getBalance JSON-RPC call, reusing one request object whose
 * first param is overwritten with each wallet's address; results are divided by
 * SystemVariables.Eth_Wei to give ETH.
 */
using System.Collections.ObjectModel;
using Newtonsoft.Json.Linq;

namespace BrareFen
{
    public class ETHWallet : CryptoWallet
    {
        public ETHWallet()
        {
            ParaJson_ = new JObject();
            ParaJson_["jsonrpc"] = "2.0";
            ParaJson_["id"] = 1;
            ParaJson_["method"] = "eth_getBalance";
            ParaJson_["params"] = new JArray { "", "latest" };
        }


        /// <summary>
        /// The constructor leaves this null, so it must be assigned before a consuming refresh
        /// runs.
        /// </summary>
        public ObservableCollection<WalletViewModel.WalletData> WalletDataList_ { get; set; }
        public JObject ParaJson_ { get; set; }

        public override async void data_refresh(bool force)
        {
            if (this.isNowConsuming_ == false && force == false)
                return;

            try
            {
                // Each request is awaited before the next address is written into ParaJson_; a
                // failure stops the loop, is logged, and skips RaiseDataRefreshed.
                foreach (WalletViewModel.WalletData wallet in this.WalletDataList_)
                {
                    ParaJson_["params"][0] = wallet.Address_;
                    var w = wallet;
                    w.Balance_ = await MyEtherwalletJsonRpc.eth_getBalance.request(ParaJson_) / SystemVariables.Eth_Wei;

                }
                RaiseDataRefreshed();
            }
            catch (System.Exception ex)
            {
                MainViewModel.LogViewModel_.addOutput("ETH Wallet - " + ex.Message);
            }
        }
    }
}
