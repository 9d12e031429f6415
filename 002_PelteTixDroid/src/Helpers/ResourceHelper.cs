/*
 * Loads drawables through the application context, either by resource id or by a drawable name
 * that is first turned into an id in the app's own package.
 */
using Android.App;
using Android.Graphics.Drawables;
using Android.Support.V4.Content;

namespace PelteTix.Droid.Helpers
{
    public static class ResourceHelper
    {
        public static Drawable GetDrawable(int id) => ContextCompat.GetDrawable(Application.Context, id);

        /// <summary>A drawable by its resource name, e.g. "ic_entry_clear".</summary>
        public static Drawable GetDrawable(this string name) =>
            GetDrawable(Application.Context.Resources.GetIdentifier(name, "drawable", Application.Context.PackageName));
    }
}
