/*
 * Stores and reads the API key pair through KeyManager under fixed names. Because load is async
 * void, PubKey_ and PrivKey_ are filled in some time after load returns.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace BrareFen
{
    public class BitflyerSetting : CryptoSetting
    {
        public static readonly String key = "bitflyersetting";
        public BitflyerSetting()
        {
        }

        public override void save()
        {
            MainViewModel.KeyManager_.set_key("bitflyer_pubkey", pubKey_);
            MainViewModel.KeyManager_.set_key("bitflyer_privkey", privKey_);
        }

        public override async void load()
        {
            PubKey_ = await MainViewModel.KeyManager_.get_key<string>("bitflyer_pubkey");
            PrivKey_ = await MainViewModel.KeyManager_.get_key<string>("bitflyer_privkey");
        }
    }
}
