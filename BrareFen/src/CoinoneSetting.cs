/*
 * Stores and restores Coinone's public and private keys through the key manager under two fixed
 * names.
 */
using System;
using System.Windows;
using System.Windows.Controls;

using BrareFen;

using System.Net.Http;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using System.Security.Cryptography;

namespace BrareFen
{
    public class CoinoneSetting : CryptoSetting
    {
        public static readonly string key = "coinonesetting";
        public CoinoneSetting()
            :base()
        {

        }

        public override void save()
        {
            MainViewModel.KeyManager_.set_key<String>("coinone_pubkey", pubKey_);
            MainViewModel.KeyManager_.set_key<String>("coinone_privkey", privKey_);
        }

        /// <summary>
        /// async void, so PubKey_ and PrivKey_ stay unset until both awaits finish, and
        /// CoinoneBalance skips its requests while either is null.
        /// </summary>
        public override async void load()
        {
            PubKey_ = await MainViewModel.KeyManager_.get_key<String>("coinone_pubkey");
            PrivKey_ = await MainViewModel.KeyManager_.get_key<String>("coinone_privkey");
        }
    }
}
