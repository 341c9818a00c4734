/*
 * Base for an exchange's API-key settings: subclasses decide how save and load persist the public
 * and private key, while the shared properties notify bound views whenever either key changes.
 */
using System.ComponentModel;
using System.Windows;

using Telerik.Windows.Controls;

namespace BrareFen
{
    public abstract class CryptoSetting : ISetting
    {
        /// <summary>
        /// save and load are left to each subclass; the Binance settings view calls save when OK is
        /// pressed.
        /// </summary>
        public abstract void save();
        public abstract void load();

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler.Invoke(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        // Other components can and only can get/set apikeys through these members
        protected string pubKey_;
        /// <summary>
        /// The backing fields are protected so a subclass's load can fill them directly, which
        /// skips the PropertyChanged that the setters raise.
        /// </summary>
        public string PubKey_
        {
            get { return pubKey_; }
            set
            {
                if (pubKey_ != value)
                {
                    pubKey_ = value;
                    RaisePropertyChanged("PubKey_");
                }
            }
        }

        protected string privKey_;
        public string PrivKey_
        {
            get { return privKey_; }
            set
            {
                if (privKey_ != value)
                {
                    privKey_ = value;
                    RaisePropertyChanged("PrivKey_");
                }
            }
        }
    }
}
