/*
 * Binds one coin's exchange price figures to the UI by holding SimpleQuote references from the
 * shared DataFeedingManager_ and exposing them as change-notifying properties. The constructor
 * stores the owner and base currency, then calls set_quote. set_quote builds one key per field
 * from owner, coin name, field and currency type and fetches the matching quote. reset_quote
 * rebuilds the same six references from QuoteDic_ instead. Each property setter raises
 * PropertyChanged with its own name, GetQuoteUsingPropertyName reads any of them back by that name
 * through reflection, and subclasses supply the homepage link.
 */
using Newtonsoft.Json.Linq;
using System.ComponentModel;
using System.Linq;

namespace BrareFen
{
    public abstract class CryptoExchangePriceData : INotifyPropertyChanged, IHomepageLinkable
    {
        /// <summary>
        /// Owner_ is the first part of every quote key, but only set_quote and reset_quote read it,
        /// so changing it later leaves the held quotes as they are until one of them is called
        /// again.
        /// </summary>
        public string Owner_;

        private string coinName_;
        public Currency BaseCurrency_ { get; set; }

        /// <summary>
        /// open_, high_ and low_ are not filled by set_quote or reset_quote; they stay null until
        /// their property setters are used.
        /// </summary>
        private SimpleQuote conversion_, last_, change_, changePrice_, tradeAmount_, tradeAmountPrice_, open_, high_, low_;

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            // Copying the delegate first means a handler removed on another thread between the
            // null check and the call cannot leave a null to invoke.
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler.Invoke(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Owner_ is assigned before set_quote because set_quote reads it to build every key.
        /// </summary>
        public CryptoExchangePriceData(string owner, string coinName, Currency base_currency)
        {
            Owner_ = owner;
            BaseCurrency_ = base_currency;
            set_quote(coinName, base_currency);
        }

        /// <summary>
        /// Looks the property up by its exact name and casts its value, e.g. "Last_" returns the
        /// last_ quote. An unknown name makes GetProperty return null so GetValue throws, and a
        /// value that is not a Quote fails the cast.
        /// </summary>
        public virtual Quote GetQuoteUsingPropertyName(string propertyName)
        {
            return (Quote)GetType().GetProperty(propertyName).GetValue(this, null);
        }

        /// <summary>
        /// For currency type T, each key is GetKey(Owner_, coinName, field, T) for Last,
        /// Conversion, Change, ChangePrice, TradeAmount and TradeAmountPrice. The first five are
        /// written to fields with no event, while the last goes through TradeAmountPrice_ and
        /// raises PropertyChanged if the reference changed.
        /// </summary>
        public void set_quote(string coinName, Currency base_currency)
        {
            string owner = Owner_;

            coinName_ = coinName;
            last_ = MainViewModel.DataFeedingManager_.GetSimpleQuote(
                QuoteKey.Price.GetKey(owner, coinName, QuoteKey.Price.Field.Last, base_currency.Type_),
                base_currency);
            conversion_ = MainViewModel.DataFeedingManager_.GetSimpleQuote(
                QuoteKey.Price.GetKey(owner, coinName, QuoteKey.Price.Field.Conversion, base_currency.Type_),
                base_currency);
            change_ = MainViewModel.DataFeedingManager_.GetSimpleQuote(
                QuoteKey.Price.GetKey(owner, coinName, QuoteKey.Price.Field.Change, base_currency.Type_),
                base_currency);
            changePrice_ = MainViewModel.DataFeedingManager_.GetSimpleQuote(
                QuoteKey.Price.GetKey(owner, coinName, QuoteKey.Price.Field.ChangePrice, base_currency.Type_),
                base_currency);
            tradeAmount_ = MainViewModel.DataFeedingManager_.GetSimpleQuote(
                QuoteKey.Price.GetKey(owner, coinName, QuoteKey.Price.Field.TradeAmount, base_currency.Type_),
                base_currency);
            TradeAmountPrice_ = MainViewModel.DataFeedingManager_.GetSimpleQuote(
                QuoteKey.Price.GetKey(owner, coinName, QuoteKey.Price.Field.TradeAmountPrice, base_currency.Type_),
                base_currency);
        }

        /// <summary>
        /// Uses the same six keys as set_quote but indexes QuoteDic_ directly, so each stored entry
        /// must be a SimpleQuote or the cast throws. No PropertyChanged is raised for the swapped
        /// quotes.
        /// </summary>
        public void reset_quote(string coinName, Currency base_currency)
        {
            string owner = Owner_;

            coinName_ = coinName;
            last_ = (SimpleQuote)MainViewModel.DataFeedingManager_.QuoteDic_[QuoteKey.Price.GetKey(owner, coinName, QuoteKey.Price.Field.Last, base_currency.Type_)];
            conversion_ = (SimpleQuote)MainViewModel.DataFeedingManager_.QuoteDic_[QuoteKey.Price.GetKey(owner, coinName, QuoteKey.Price.Field.Conversion, base_currency.Type_)];
            change_ = (SimpleQuote)MainViewModel.DataFeedingManager_.QuoteDic_[QuoteKey.Price.GetKey(owner, coinName, QuoteKey.Price.Field.Change, base_currency.Type_)];
            changePrice_ = (SimpleQuote)MainViewModel.DataFeedingManager_.QuoteDic_[QuoteKey.Price.GetKey(owner, coinName, QuoteKey.Price.Field.ChangePrice, base_currency.Type_)];
            tradeAmount_ = (SimpleQuote)MainViewModel.DataFeedingManager_.QuoteDic_[QuoteKey.Price.GetKey(owner, coinName, QuoteKey.Price.Field.TradeAmount, base_currency.Type_)];
            tradeAmountPrice_ = (SimpleQuote)MainViewModel.DataFeedingManager_.QuoteDic_[QuoteKey.Price.GetKey(owner, coinName, QuoteKey.Price.Field.TradeAmountPrice, base_currency.Type_)];
        }

        public string CoinName_
        {
            get { return coinName_; }
            set
            {
                // Setters compare with != and stay silent when the same value is assigned again,
                // so bindings refresh only on a real change.
                if (coinName_ != value)
                {
                    coinName_ = value;
                    RaisePropertyChanged("CoinName_"); // Raise event
                }
            }
        }
        public SimpleQuote Conversion_
        {
            get { return conversion_; }
            set
            {
                if (conversion_ != value)
                {
                    conversion_ = value;
                    RaisePropertyChanged("Conversion_"); // Raise event
                }
            }
        }
        public SimpleQuote Last_
        {
            get { return last_; }
            set
            {
                if (last_ != value)
                {
                    last_ = value;
                    RaisePropertyChanged("Last_"); // Raise event
                }
            }
        }
        public SimpleQuote Change_
        {
            get { return change_; }
            set
            {
                if (change_ != value)
                {
                    change_ = value;
                    RaisePropertyChanged("Change_"); // Raise event
                }
            }
        }
        public SimpleQuote ChangePrice_
        {
            get { return changePrice_; }
            set
            {
                if (changePrice_ != value)
                {
                    changePrice_ = value;
                    RaisePropertyChanged("ChangePrice_"); // Raise event
                }
            }
        }
        public SimpleQuote TradeAmount_
        {
            get { return tradeAmount_; }
            set
            {
                if (tradeAmount_ != value)
                {
                    tradeAmount_ = value;
                    RaisePropertyChanged("TradeAmount_"); // Raise event
                }
            }
        }
        public SimpleQuote TradeAmountPrice_
        {
            get { return tradeAmountPrice_; }
            set
            {
                if (tradeAmountPrice_ != value)
                {
                    tradeAmountPrice_ = value;
                    RaisePropertyChanged("TradeAmountPrice_"); // Raise event
                }
            }
        }
        public SimpleQuote Open_
        {
            get { return open_; }
            set
            {
                if (open_ != value)
                {
                    open_ = value;
                    RaisePropertyChanged("Open_"); // Raise event
                }
            }
        }
        /// <summary>
        /// The raised name must match the property name exactly, including the capital I, for
        /// bindings on it to update.
        /// </summary>
        public SimpleQuote HIgh_
        {
            get { return high_; }
            set
            {
                if (high_ != value)
                {
                    high_ = value;
                    RaisePropertyChanged("HIgh_"); // Raise event
                }
            }
        }
        public SimpleQuote Low_
        {
            get { return low_; }
            set
            {
                if (low_ != value)
                {
                    low_ = value;
                    RaisePropertyChanged("Low_"); // Raise event
                }
            }
        }
        /// <summary>
        /// Fulfils IHomepageLinkable; each concrete exchange type returns its own link.
        /// </summary>
        public abstract string homepageLink();
    }
}
