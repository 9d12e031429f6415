/*
 * An ObservableCollection that adds or removes many items with a single collection-change event.
 * The range methods change the inner Items list directly, which skips per-item events, and then
 * raise Count, Item[] and one CollectionChanged for the whole batch.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections.ObjectModel;
using System.Collections.Specialized;

namespace PelteTix.Mvvm
{
    public class ObservableRangeCollection<T> : ObservableCollection<T>
    {
        /// <summary>
        /// Makes the protected base PropertyChanged event public.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                base.PropertyChanged += value;
            }

            remove
            {
                base.PropertyChanged -= value;
            }
        }

        public ObservableRangeCollection() : base()
        {
        }

        public ObservableRangeCollection(IEnumerable<T> collection) : base(collection)
        {
        }

        public void AddRange(IEnumerable<T> collection)
        {
            if (collection == null)
                throw new ArgumentNullException(nameof(collection));

            CheckReentrancy();

            var startIndex = Count;
            // A List<T> argument is used as is for the event payload; any other sequence is copied
            // first, so it is enumerated only once.
            var itemsAdded = collection as List<T> ?? new List<T>(collection);

            foreach (var i in itemsAdded)
                Items.Add(i);
            
            OnPropertyChanged(new PropertyChangedEventArgs("Count"));
            OnPropertyChanged(new PropertyChangedEventArgs("Item[]"));
            // One Add event carries all items and the index of the first: with 3 items present and
            // 2 added, startIndex is 3.
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, itemsAdded, startIndex));
        }

        public void RemoveRange(IEnumerable<T> collection)
        {
            if (collection == null)
                throw new ArgumentNullException("collection");

            CheckReentrancy();

            // Items that are not found are dropped from this list, so the Remove event names only
            // what was actually removed. The argument is always copied, so the caller's list is
            // never edited.
            IList<T> itemsRemoved = new List<T>(collection);

            for (int i = 0; i < itemsRemoved.Count; i++)
                if (!Items.Remove(itemsRemoved[i]))
                {
                    itemsRemoved.RemoveAt(i);
                    i--;
                }

            OnPropertyChanged(new PropertyChangedEventArgs("Count"));
            OnPropertyChanged(new PropertyChangedEventArgs("Item[]"));
            // The Remove event lists the items without an index. An empty or fully missing batch
            // still raises all three notices.
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, itemsRemoved));
        }

        public void ReplaceWith(T item)
        {
            ReplaceWith(new[] { item });
        }

        public void ReplaceWith(IEnumerable<T> collection)
        {
            if (collection == null)
                throw new ArgumentNullException(nameof(collection));

            // Clear raises a Reset and AddRange then one Add, so a replace costs two
            // collection-change events.
            Clear();
            AddRange(collection);
        }
    }
}
