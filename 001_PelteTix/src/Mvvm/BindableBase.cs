/*
 * Base for bindable objects: properties store their value through SetProperty, which raises
 * PropertyChanged only when the value really changes and reports whether it did, so setters can
 * announce dependent properties.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.ComponentModel;

namespace PelteTix.Mvvm {
    public abstract class BindableBase : INotifyPropertyChanged {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Equality uses EqualityComparer&lt;T&gt;.Default, so for strings equal text means no
        /// event; the property name comes from the calling setter.
        /// </summary>
        protected virtual bool SetProperty<T>(ref T storage, T value, [CallerMemberName] String propertyName = null) {
            if (EqualityComparer<T>.Default.Equals(storage, value))
                return false;

            storage = value;
            RaisePropertyChanged(propertyName);

            return true;
        }

        /// <summary>
        /// onChanged runs after the new value is stored and before listeners are told.
        /// </summary>
        protected virtual bool SetProperty<T>(ref T storage, T value, Action onChanged, [CallerMemberName] String propertyName = null) {
            if (EqualityComparer<T>.Default.Equals(storage, value))
                return false;

            storage = value;
            onChanged?.Invoke ();
            RaisePropertyChanged(propertyName);

            return true;
        }

        protected void RaisePropertyChanged([CallerMemberName] String propertyName = null) {
            OnPropertyChanged (new PropertyChangedEventArgs (propertyName));
        }

        /// <summary>
        /// Raises one event per name in order; a call with a single string picks the overload
        /// above.
        /// </summary>
        protected void RaisePropertyChanged(params String [] propertiesNames) {
            foreach (var propertyName in propertiesNames)
                OnPropertyChanged (new PropertyChangedEventArgs (propertyName));
        }

        protected virtual void OnPropertyChanged(PropertyChangedEventArgs args) {
            PropertyChanged?.Invoke (this, args);
        }
    }
}
