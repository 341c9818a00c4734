using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Windows.Controls;

namespace BrareFen
{
    /// <summary>
    /// A table of the exchange price quotes in DataFeedingManager_.QuoteDic_, the ones whose key
    /// owner ends in "price" (e.g. "bithumbprice_BTC_KRW_Last"). Quotes registered later, as the
    /// price panes start their feeds, are added as they arrive.
    /// </summary>
    public class TableViewModel : IView, IDataRefresh
    {
        /// <summary>
        /// Row index of each listed key.
        /// </summary>
        private readonly Dictionary<string, int> index_ = new Dictionary<string, int>();

        public TableViewModel(string title)
        {
            Title_ = title;
            QuoteList_ = new ObservableCollection<Quote>();

            MainViewModel.DataFeedingManager_.QuoteDic_.CollectionChanged += QuoteDic__CollectionChanged;
        }

        public string Title_ { get; set; }
        public ObservableCollection<Quote> QuoteList_ { get; set; }

        /// <summary>
        /// QuoteDic_ hands its added and replaced entries over as key-value pairs.
        /// </summary>
        private void QuoteDic__CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems == null)
                return;

            foreach (KeyValuePair<string, Quote> item in e.NewItems)
            {
                set_quote(item.Value);
            }
        }

        /// <summary>
        /// A quote registered again under a listed key takes over that key's row.
        /// </summary>
        private void set_quote(Quote quote)
        {
            string owner = quote.Key_.Split('_')[0];
            if (!owner.EndsWith("price", StringComparison.OrdinalIgnoreCase))
                return;

            int i;
            if (index_.TryGetValue(quote.Key_, out i))
            {
                if (QuoteList_[i] != quote)
                {
                    QuoteList_[i] = quote;
                }
            }
            else
            {
                index_[quote.Key_] = QuoteList_.Count;
                QuoteList_.Add(quote);
            }
        }

        /// <summary>
        /// Lists the price quotes already registered.
        /// </summary>
        public void data_refresh(bool force = false)
        {
            foreach (var quote in MainViewModel.DataFeedingManager_.QuoteDic_.Values)
            {
                set_quote(quote);
            }
        }

        public Control view()
        {
            var view = new TableView();
            view.setViewModel(this);
            return view;
        }
    }
}
