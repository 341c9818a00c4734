/*
 * Stores the public and private keys through MainViewModel.KeyManager_ under "kobit_pubkey" and
 * "kobit_privkey". load reads both keys and save writes both.
 */
using System;

namespace BrareFen
{
    public class KobitSetting : CryptoSetting
    {
        public static readonly string key = "kobitsetting";

        public KobitSetting() : base()
        {
        }

        /// <summary>
        /// async void: the method returns before the keys are assigned, so they may still be unset
        /// just after load() returns.
        /// </summary>
        public override async void load()
        {
            this.PubKey_ = await MainViewModel.KeyManager_.get_key<string>("kobit_pubkey");
            this.PrivKey_ = await MainViewModel.KeyManager_.get_key<string>("kobit_privkey");
        }

        public override void save()
        {
            MainViewModel.KeyManager_.set_key("kobit_pubkey", this.pubKey_);
            MainViewModel.KeyManager_.set_key("kobit_privkey", this.privKey_);
        }
    }
}
