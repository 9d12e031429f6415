/*
 * A collection for page-by-page loading: items go in through AddRange, and flags record whether
 * more pages can load, whether loading failed and whether the list came back empty. Clearing
 * resets both the items and this paging state, and ReplaceWith builds on it to swap in a fresh
 * first page. CanLoadMore reads false while HasError is set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections.ObjectModel;

namespace PelteTix.Mvvm
{
    public class ObservablePaginatedCollection<T>: ObservableCollection<T>
    {
        /// <summary>
        /// ObservableCollection keeps its PropertyChanged event protected; this one exposes the
        /// same event publicly.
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

        public void AddRange(IEnumerable<T> collection)
        {
            if (collection == null)
               throw new ArgumentNullException("collection");

            CheckReentrancy();

            // Each Add raises its own CollectionChanged and count notices, so adding n items
            // raises n events.
            foreach (var i in collection)
            {
                Add(i);
            }
        }

        public void RemoveRange(IEnumerable<T> collection)
        {
            if (collection == null)
                throw new ArgumentNullException("collection");

            CheckReentrancy();

            // Items not present are skipped, since Remove returns false for them.
            foreach (var i in collection)
            {
                Remove(i);
            }
        }

        public void ReplaceWith(T item)
        {
            ReplaceWith(new[] { item });
        }

        public void ReplaceWith(IEnumerable<T> collection)
        {
            if (collection == null)
                throw new ArgumentNullException(nameof(collection));

            // This calls the class's own Clear, so the paging flags and Current reset too.
            Clear();
            AddRange(collection);
        }

        protected bool SetProperty<TValue>(ref TValue storage, TValue value, string propertyName)
        {
            if (Equals(storage, value))
                return false;
            storage = value;
            OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
            return true;
        }

        private bool _canLoadMore = true;

        /// <summary>
        /// Public field with no change notice; only Clear touches it here.
        /// </summary>
        public int Current;

        private bool _hasError;
        public bool HasError
        {
            get { return _hasError; }
            set
            {
                if (_hasError != value)
                {
                    _hasError = value;
                    // CanLoadMore depends on the error flag, so it is announced too.
                    OnPropertyChanged(new PropertyChangedEventArgs("HasError"));
                    OnPropertyChanged(new PropertyChangedEventArgs("CanLoadMore"));
                }
            }
        }
      
        private bool _isEmpty;
        public bool IsEmpty
        {
            get { return _isEmpty; }
            set
            {
                if (_isEmpty != value)
                {
                    _isEmpty = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("IsEmpty"));
                }
            }
        }
        public bool CanLoadMore
        {
            get { return _canLoadMore && !_hasError; }
            set
            {
                if (_canLoadMore != value)
                {
                    _canLoadMore = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("CanLoadMore"));
                }
            }
        }

        /// <summary>
        /// Hides rather than overrides the base Clear; a call through an
        /// ObservableCollection&lt;T&gt; or IList&lt;T&gt; reference clears the items but leaves
        /// the paging state as it was.
        /// </summary>
        new public void Clear()
        {
            base.Clear();
            Current = 0;
            CanLoadMore = true;
            IsEmpty = false;
            HasError = false;
        }
    }
}
