/*
 * Each time View is set to a view, it is swapped for a zero-spacing stack holding that view and a
 * ListDivider. _wrapping stops the swap's own View change from being wrapped again, which would
 * recurse without end.
 */
using System.Runtime.CompilerServices;
using Xamarin.Forms;

namespace PelteTix.Controls
{
    /// <summary>View cell whose view is followed by a list divider.</summary>
    public class ViewCellWithDivider : ViewCell
    {
        private bool _wrapping;

        protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            if (propertyName != nameof(View) || _wrapping || View == null)
                return;
            _wrapping = true;
            View = new StackLayout { Spacing = 0, Children = { View, new ListDivider() } };
            _wrapping = false;
        }
    }
}
