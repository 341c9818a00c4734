/*
 * Persists the CoinEx key pair through the shared key manager and wraps the setting in a view
 * model that builds its settings view.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;

namespace BrareFen
{
    public class CoinExSetting : CryptoSetting
    {
        public static readonly string key = "coinexsetting";

        public CoinExSetting() : base()
        {
        }

        /// <summary>
        /// async void: load returns at the first await, so PubKey_ and PrivKey_ may still hold old
        /// values when the caller continues. The two keys are read one after the other.
        /// </summary>
        public override async void load()
        {
            PubKey_ = await MainViewModel.KeyManager_.get_key<string>("coinex_pubkey");
            PrivKey_ = await MainViewModel.KeyManager_.get_key<string>("coinex_privkey");
        }

        public override void save()
        {
            MainViewModel.KeyManager_.set_key("coinex_pubkey", pubKey_);
            MainViewModel.KeyManager_.set_key("coinex_privkey", privKey_);
        }
    }

    public class CoinExSettingViewModel : IView
    {
        public CoinExSettingViewModel(CoinExSetting setting)
        {
            Setting_ = setting;
        }

        public CoinExSetting Setting_
        {
            get;
            set;
        }

        public System.Windows.Controls.Control view()
        {
            CoinExSettingView ret = new CoinExSettingView();
            ret.setViewModel(this);
            return ret;
        }
    }



}
