/*
 * Two behaviours for MaterialEntry that rewrite its Text in place. One removes every non-digit on
 * each text change, and the other trims surrounding white space when the field loses the focus.
 * Each one subscribes on attach and unsubscribes on detach, using a static handler that takes the
 * entry from the sender.
 */
using System.ComponentModel;
using System.Linq;
using PelteTix.Controls;
using Xamarin.Forms;

namespace PelteTix.Behaviors
{
    /// <summary>Keeps only the digits of the text typed into a material entry.</summary>
    public class EntryIntNumbersOnlyBehavior : Behavior<MaterialEntry>
    {
        protected override void OnAttachedTo(MaterialEntry bindable)
        {
            base.OnAttachedTo(bindable);
            bindable.PropertyChanged += OnPropertyChanged;
        }

        protected override void OnDetachingFrom(MaterialEntry bindable)
        {
            bindable.PropertyChanged -= OnPropertyChanged;
            base.OnDetachingFrom(bindable);
        }

        /// <summary>
        /// Writing the filtered text raises PropertyChanged again. That second pass finds only
        /// digits and stops, so "12a3" becomes "123" in one round. Null and empty text are left
        /// alone.
        /// </summary>
        private static void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var entry = (MaterialEntry)sender;
            if (e.PropertyName == MaterialEntry.TextProperty.PropertyName && entry.Text != null && !entry.Text.All(char.IsDigit))
                entry.Text = new string(entry.Text.Where(char.IsDigit).ToArray());
        }
    }

    /// <summary>Trims the text of a material entry when it loses the focus.</summary>
    public class EntryTrimOnUnfocusedBehavior : Behavior<MaterialEntry>
    {
        protected override void OnAttachedTo(MaterialEntry bindable)
        {
            base.OnAttachedTo(bindable);
            bindable.Unfocused += OnUnfocused;
        }

        protected override void OnDetachingFrom(MaterialEntry bindable)
        {
            bindable.Unfocused -= OnUnfocused;
            base.OnDetachingFrom(bindable);
        }

        private static void OnUnfocused(object sender, FocusEventArgs e)
        {
            var entry = (MaterialEntry)sender;
            if (entry.Text != null && entry.Text != entry.Text.Trim())
                entry.Text = entry.Text.Trim();
        }
    }
}
