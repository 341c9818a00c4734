/*
 * Holds a bindable list of named custom quote calculations. add_quote looks a quote up by key in
 * the shared quote dictionary on MainViewModel.DataFeedingManager_, wraps it in a
 * CustomQuoteCalculation and appends it, and the list raises its collection change.
 */
namespace BrareFen
{
    public class CustumQuoteViewModel
    {
        public class CustomQuoteCalculation : System.ComponentModel.INotifyPropertyChanged
        {
            public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;


            /// <summary>
            /// Bindings refresh only when this fires with the exact property name. The setters
            /// below call it only when the new value differs from the stored one, so assigning the
            /// same value twice notifies once.
            /// </summary>
            protected void RaisePropertyChanged(string propertyName)
            {
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
                }
            }

            private string name_;

            public string Name_
            {
                get { return name_; }
                set
                {                    
                    if (name_ != value)
                    {
                        name_ = value;
                        RaisePropertyChanged("Name_");
                    }
                }
            }

            private Quote quote_;

            public Quote Quote_
            {
                get { return quote_; }
                set
                {
                    if (quote_ != value)
                    {
                        quote_ = value;
                        RaisePropertyChanged("Quote_");
                    }
                }
            }
        }

        public CustumQuoteViewModel()
        {
            CustomQuoteCalculationList_ = new System.Collections.ObjectModel.ObservableCollection<CustomQuoteCalculation>();
        }

        public System.Collections.ObjectModel.ObservableCollection<CustomQuoteCalculation> CustomQuoteCalculationList_ { get; set; }

        public void add_quote(string quote_key)
        {
            var new_calc = new CustomQuoteCalculation();

            new_calc.Name_ = "test_name";
            // The key has to exist in QuoteDic_ for this lookup to return a quote.
            new_calc.Quote_ = MainViewModel.DataFeedingManager_.QuoteDic_[quote_key];

            CustomQuoteCalculationList_.Add(new_calc);
        }
    }
}
