/*
 * Exposes one shared command that focuses the given MaterialEntry's FocusableView, doing nothing
 * if either is null.
 */
using PelteTix.Controls;
using Xamarin.Forms;

namespace PelteTix.Helpers
{
    public static class CommandHelper
    {
        public static Command<MaterialEntry> NextFieldCommand { get; } = new Command<MaterialEntry>(nextEntry =>
        {
            nextEntry?.FocusableView?.Focus();
        });
    }
}
