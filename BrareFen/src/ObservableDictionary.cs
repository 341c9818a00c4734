using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;

namespace BrareFen
{
    /// <summary>
    /// Dictionary that grids can bind to: entries keep their insertion order, adding or replacing
    /// a value raises CollectionChanged on the dictionary (as KeyValuePair items) and on Values.
    /// </summary>
    public class ObservableDictionary<TKey, TValue> : IDictionary<TKey, TValue>, INotifyCollectionChanged, INotifyPropertyChanged
    {
        /// <summary>
        /// keys_ and values_ always have the same length and order, and index_[keys_[i]] == i for
        /// every i.
        /// </summary>
        private readonly Dictionary<TKey, int> index_ = new Dictionary<TKey, int>();
        private readonly List<TKey> keys_ = new List<TKey>();
        private readonly ObservableCollection<TValue> values_ = new ObservableCollection<TValue>();

        public event NotifyCollectionChangedEventHandler CollectionChanged;
        public event PropertyChangedEventHandler PropertyChanged;

        public ObservableDictionary()
        {
        }

        /// <summary>
        /// Live view of the values in insertion order; it changes together with the dictionary.
        /// </summary>
        public ObservableCollection<TValue> Values { get { return values_; } }

        public ICollection<TKey> Keys { get { return keys_.AsReadOnly(); } }

        ICollection<TValue> IDictionary<TKey, TValue>.Values { get { return values_; } }

        public int Count { get { return keys_.Count; } }

        public bool IsReadOnly { get { return false; } }

        /// <summary>
        /// Setting an existing key replaces its value in place; a new key is appended.
        /// </summary>
        public TValue this[TKey key]
        {
            // A missing key throws KeyNotFoundException from index_.
            get { return values_[index_[key]]; }
            set
            {
                int i;
                if (index_.TryGetValue(key, out i))
                {
                    var old = values_[i];
                    // Replacing keeps both the position and the count, so no Count notice is
                    // raised.
                    values_[i] = value;
                    raise(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Replace,
                        new KeyValuePair<TKey, TValue>(key, value), new KeyValuePair<TKey, TValue>(key, old), i));
                }
                else
                {
                    Add(key, value);
                }
            }
        }

        public void Add(TKey key, TValue value)
        {
            // index_.Add throws on a duplicate key before keys_ or values_ change, so the three
            // stay in step.
            index_.Add(key, keys_.Count);
            keys_.Add(key);
            values_.Add(value);
            raise(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add,
                new KeyValuePair<TKey, TValue>(key, value), keys_.Count - 1));
            raise_count();
        }

        public bool Remove(TKey key)
        {
            int i;
            if (!index_.TryGetValue(key, out i))
                return false;

            var old = values_[i];
            index_.Remove(key);
            keys_.RemoveAt(i);
            values_.RemoveAt(i);
            // Keys after the removed one shift down by one, so their stored positions are
            // rewritten. The cost grows with the number of entries after it.
            for (int j = i; j < keys_.Count; j++)
                index_[keys_[j]] = j;

            raise(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove,
                new KeyValuePair<TKey, TValue>(key, old), i));
            raise_count();
            return true;
        }

        public void Clear()
        {
            index_.Clear();
            keys_.Clear();
            values_.Clear();
            // Reset carries no items, so listeners must reread the whole collection.
            raise(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
            raise_count();
        }

        public bool ContainsKey(TKey key)
        {
            return index_.ContainsKey(key);
        }

        public bool TryGetValue(TKey key, out TValue value)
        {
            int i;
            if (index_.TryGetValue(key, out i))
            {
                value = values_[i];
                return true;
            }
            value = default(TValue);
            return false;
        }

        public void Add(KeyValuePair<TKey, TValue> item)
        {
            Add(item.Key, item.Value);
        }

        public bool Contains(KeyValuePair<TKey, TValue> item)
        {
            TValue value;
            return TryGetValue(item.Key, out value) && EqualityComparer<TValue>.Default.Equals(value, item.Value);
        }

        public bool Remove(KeyValuePair<TKey, TValue> item)
        {
            return Contains(item) && Remove(item.Key);
        }

        public void CopyTo(KeyValuePair<TKey, TValue>[] array, int arrayIndex)
        {
            // An array that is too short throws partway, after the earlier items were already
            // copied.
            foreach (var item in this)
                array[arrayIndex++] = item;
        }

        public IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator()
        {
            // Entries are read by current position, so changing the dictionary while enumerating
            // does not throw.
            for (int i = 0; i < keys_.Count; i++)
                yield return new KeyValuePair<TKey, TValue>(keys_[i], values_[i]);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        private void raise(NotifyCollectionChangedEventArgs e)
        {
            CollectionChanged?.Invoke(this, e);
            // "Item[]" is the name WPF bindings use for indexers, so bindings through this[]
            // refresh.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Item[]"));
        }

        private void raise_count()
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Count"));
        }
    }
}
