namespace BrareFen
{
    using System.ComponentModel;

    using Newtonsoft.Json.Linq;

    public abstract class Quote : IDataRefresh, INotifyPropertyChanged
    {
        /// <summary>
        ///     Occurs when property of Quote has been changed.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        #region Region/INotifyPropertyChanged Members

        /// <summary>
        ///     Raises Property Changed for given property.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        protected void RaisePropertyChanged(string propertyName)
        {
            // The handler is copied first so an unsubscribe between the check and the call cannot
            // leave a null delegate.
            var p = this.PropertyChanged;
            if (p != null)
            {
                p(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion

        #region Fields

        /// <summary>
        ///     Identity quote with the constant value 1.
        /// </summary>
        public static Quote IdentityQuote_ = new ConstantQuote("identity", 1); 

        /// <summary>
        ///     Time of incoming quote value.
        /// </summary>
        private double timeStamp_;

        /// <summary>
        ///     Current quote's value .
        /// </summary>
        protected double value_;

        /// <summary>
        ///     Previous quote's value.
        /// </summary>
        private double preValue_; 

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="Quote"/> class.
        /// </summary>
        public Quote()
        {
            // Quotes built this way get the key "null" and are not registered with the feed.
            this.Key_ = "null";
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="Quote" /> class.
        /// </summary>
        /// <param name="key">unique Key_ for current Quote.</param>
        public Quote(string key)
        {
            this.Key_ = key;
            // Registers this quote in the shared feed by key; an existing entry with the same key
            // is replaced, so the newest quote wins. This runs before any subclass constructor
            // body.
            MainViewModel.DataFeedingManager_.QuoteDic_[key] = this;
        }

        #endregion

        #region Public Properties

        /// <summary>
        ///     Gets the unique key of the quote.
        /// </summary>
        public string Key_ { get; private set; }

        /// <summary>
        ///     Gets or sets the time stamp.
        /// </summary>
        /// <value>
        ///     The Quote's time of incoming quote value.
        /// </value>
        public double TimeStamp_
        {
            get
            {
                return this.timeStamp_;
            }

            set
            {
                if (this.timeStamp_ != value)
                {
                    this.timeStamp_ = value;
                    this.RaisePropertyChanged("TimeStamp_");
                }
            }
        }

        /// <summary>
        ///     Gets or sets the quote's incoming value.
        /// </summary>
        /// <value>
        ///     The quote's value.
        /// </value>
        public virtual double Value_
        {
            get
            {
                return this.value_;
            }

            set
            {
                // Only a real change shifts the history and notifies. NaN never equals itself, so
                // assigning NaN notifies every time.
                if (this.value_ != value)
                {
                    // The old value must be saved before it is overwritten. Example: Value_ 10 set
                    // to 12 gives PreValue_ 10 and Value_ 12; setting 12 again changes nothing.
                    this.preValue_ = this.value_;
                    this.value_ = value;
                    // PreValue_ is announced before Value_, so a listener reacting to Value_
                    // already reads the matching previous value.
                    this.RaisePropertyChanged("PreValue_");
                    this.RaisePropertyChanged("Value_");
                }
            }
        }
        
                /// <summary>
        ///     Gets or sets last Quote's incoming value.
        /// </summary>
        /// <value>
        ///     The  last Quote's value.
        /// </value>
        public virtual double PreValue_
        {
            get
            {
                return this.preValue_;
            }

            set
            {
                if (this.preValue_ != value)
                {
                    this.preValue_ = value;
                    this.RaisePropertyChanged("PreValue_");
                }
            }
        } 

        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// Data refresh API
        /// </summary>
        /// <param name="force">true if need to refresh forcibly, false if read from last update if possible</param>
        public abstract void data_refresh(bool force); 

        #endregion
    }
}
