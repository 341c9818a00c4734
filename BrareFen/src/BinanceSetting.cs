/*
 * Stores and restores the Binance public and private keys through the shared key manager under
 * fixed entry names. Because load is async void, callers cannot await it, and the properties are
 * filled only after both reads finish.
 */
using System;

namespace BrareFen
{
    public class BinanceSetting : CryptoSetting
    {
        public BinanceSetting()
        {
 
        }
        public static readonly string key = "binancesetting";

        public override void save()
        {
            MainViewModel.KeyManager_.set_key<string>("binance_pubkey", pubKey_);
            MainViewModel.KeyManager_.set_key<string>("binance_privkey", privKey_);
        }

        public override async void load()
        {
            PubKey_ = await MainViewModel.KeyManager_.get_key<string>("binance_pubkey");
            PrivKey_ = await MainViewModel.KeyManager_.get_key<string>("binance_privkey");
        }
    }
}
