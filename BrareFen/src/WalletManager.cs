/*
 * Creates one wallet per registered coin symbol, stores it by symbol, and hooks its timer_tick to
 * the medium-frequency dispatcher timer, so each wallet is polled on that timer but fetches only
 * while something is attached to its DataRefreshed event.
 */
using System.Collections.Generic;

namespace BrareFen
{
    public class WalletManager
    {
        public WalletManager()
        {
            CryptoWalletDic_ = new Dictionary<string, CryptoWallet>();
            DefinedCryptoWalletSymbols_ = new HashSet<string>();
        }

        public HashSet<string> DefinedCryptoWalletSymbols_ { get; set; }
        public Dictionary<string, CryptoWallet> CryptoWalletDic_ { get; set; }

        public void initialize()
        {
            // BTC and ETH are registered here. A HashSet ignores repeat adds of the same symbol.
            DefinedCryptoWalletSymbols_.Add("BTC");
            DefinedCryptoWalletSymbols_.Add("ETH");
            
            foreach (string symbol in DefinedCryptoWalletSymbols_)
            {
                // Symbols resolve through the case-insensitive string overload of GetWallet.
                CryptoWallet cw = CryptoWallet.GetWallet(symbol);
                CryptoWalletDic_[symbol] = cw;
                MainViewModel.MediumFrequencyMainDispatcherTimer_.Tick += cw.timer_tick;
            }
        }
    }
}
