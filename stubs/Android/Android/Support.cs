// Stand-in for the Android support libraries (v4, v7, design) the app's renderers and services touch.
using System.Collections.Generic;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Views;

namespace Android.Support.V4.Content
{
    public static class ContextCompat
    {
        public static int GetColor(Context context, int id) => context.Resources.GetColor(id);
        /// <summary>
        /// When the entry name is not a string, this stub throws FileNotFoundException; Android's
        /// ContextCompat throws Resources.NotFoundException for an unknown resource ID.
        /// </summary>
        public static Drawable GetDrawable(Context context, int id) =>
            context.Resources.GetResourceEntryName(id) is string name ? new Drawable(name) : throw new System.IO.FileNotFoundException("Resource ID #0x" + id.ToString("x"));
    }
}

namespace Android.Support.V4.App
{
    public class NotificationManagerCompat : Java.Lang.Object
    {
        /// <summary>Whether the user allows this app's notifications (device setting).</summary>
        public static bool Enabled { get; set; } = true;
        public static NotificationManagerCompat From(Context context) => new NotificationManagerCompat();
        public bool AreNotificationsEnabled() => Enabled;
    }
}

namespace Android.Support.V4.View
{
    public class ViewPager : ViewGroup
    {
        public ViewPager(Context context) : base(context) { }
        public IPageTransformer PageTransformer { get; private set; }
        /// <summary>
        /// reverseDrawingOrder is ignored here, while Android's ViewPager uses it to reverse the
        /// order in which it draws its pages.
        /// </summary>
        public void SetPageTransformer(bool reverseDrawingOrder, IPageTransformer transformer) => PageTransformer = transformer;
        public interface IPageTransformer { void TransformPage(Android.Views.View page, float position); }
    }
}

namespace Android.Support.V7.Widget
{
    public class AppCompatImageView : Android.Widget.ImageView { public AppCompatImageView(Context context) : base(context) { } }

    public class Toolbar : ViewGroup
    {
        public Toolbar(Context context) : base(context) { }
        public IOnClickListener NavigationOnClickListener { get; private set; }
        public void SetNavigationOnClickListener(IOnClickListener listener) => NavigationOnClickListener = listener;
    }
}

namespace Android.Support.V7.App
{
    public class AppCompatActivity : Android.App.Activity { }
}

namespace Android.Support.Graphics.Drawable
{
    public class VectorDrawableCompat : Android.Graphics.Drawables.Drawable { }
}

namespace Android.Support.Design.Widget
{
    public enum LabelVisibilityMode { LabelVisibilityAuto = -1, LabelVisibilitySelected = 0, LabelVisibilityLabeled = 1, LabelVisibilityUnlabeled = 2 }

    public class BottomNavigationView : Android.Widget.RelativeLayout
    {
        public BottomNavigationView(Context context) : base(context) { }
        public Internal.BottomNavigationMenuView MenuView => (Internal.BottomNavigationMenuView)GetChildAt(0);
        public IMenu Menu => MenuView;
    }
}

namespace Android.Support.Design.Internal
{
    public class MenuItemImpl : Java.Lang.Object, IMenuItem
    {
        public Drawable Icon { get; set; }
        public int ItemId { get; set; }
        public bool IsChecked { get; set; }
        public string Title { get; set; }
    }

    public class BottomNavigationMenuView : ViewGroup, IMenu
    {
        public BottomNavigationMenuView(Context context) : base(context) { }
        public int LabelVisibilityMode { get; set; } = -1;
        public int Size() => ChildCount;
        public IMenuItem GetItem(int index) => ((BottomNavigationItemView)GetChildAt(index)).ItemData;
        /// <summary>
        /// This is an empty body in the stub; Android's BottomNavigationMenuView rebuilds or
        /// refreshes its item views from the menu here.
        /// </summary>
        public void UpdateMenuView() { }
    }

    /// <summary>A tab: an icon view and a label group, as Android lays it out.</summary>
    public class BottomNavigationItemView : ViewGroup
    {
        public BottomNavigationItemView(Context context, MenuItemImpl item) : base(context)
        {
            ItemData = item;
            Id = item.ItemId;
            AddView(new Android.Support.V7.Widget.AppCompatImageView(context));
            AddView(new ViewGroup(context));
        }
        public MenuItemImpl ItemData { get; }
        public int LabelVisibilityMode { get; private set; } = -1;
        public void SetLabelVisibilityMode(int mode) => LabelVisibilityMode = mode;
        public void SetChecked(bool isChecked) => ItemData.IsChecked = isChecked;
    }
}
