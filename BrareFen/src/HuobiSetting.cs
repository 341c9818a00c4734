/*
 * Stores and restores the Huobi public and private API keys through the shared key manager, and
 * supplies a view model that shows the setting's view.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace BrareFen
{
    public class HuobiSetting : CryptoSetting
    {
        public static readonly string key = "huobisetting";

        public HuobiSetting()
        {
        }

        public override void save()
        {
            MainViewModel.KeyManager_.set_key<string>("huobi_pubkey", this.pubKey_);
            MainViewModel.KeyManager_.set_key<string>("huobi_privkey", this.privKey_);
        }

        /// <summary>
        /// An async void method returns to its caller at the first await, so the keys are assigned
        /// later, one after the other; code that reads them right after load() may still see the
        /// earlier values.
        /// </summary>
        public override async void load()
        {
            PubKey_ = await MainViewModel.KeyManager_.get_key<string>("huobi_pubkey");
            PrivKey_ = await MainViewModel.KeyManager_.get_key<string>("huobi_privkey");
        }
    }

    public class HuobiSettingViewModel : IView
    {
        public HuobiSettingViewModel(HuobiSetting setting)
        {
            this.Setting_ = setting;
        }

        public HuobiSetting Setting_ { get; set; }

        public Control view()
        {
            HuobiSettingView control = new HuobiSettingView();
            control.setViewModel(this);
            return control;
        }
        
    }
}
