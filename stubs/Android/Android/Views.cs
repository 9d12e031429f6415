// Stand-in for Android.Views, Android.Widget, Android.Graphics, Android.Util and Android.Text.Method: views only hold state.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics.Drawables;

namespace Android.Views
{
    [Flags] public enum GravityFlags { Left = 3, Right = 5, CenterVertical = 16, Center = 17 }
    public enum TextAlignment { Inherit = 0, Gravity = 1, TextStart = 2, TextEnd = 3, Center = 4, ViewStart = 5, ViewEnd = 6 }
    public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }
    [Flags] public enum WindowManagerFlags { Secure = 0x2000 }
    public enum MotionEventActions { Down = 0, Up = 1 }

    public class Window : Java.Lang.Object
    {
        public WindowManagerFlags Flags { get; private set; }
        public void SetFlags(WindowManagerFlags flags, WindowManagerFlags mask) => Flags = (Flags & ~mask) | (flags & mask);
        public void ClearFlags(WindowManagerFlags flags) => Flags &= ~flags;
    }

    public class MotionEvent : Java.Lang.Object
    {
        public MotionEventActions Action { get; set; }
        public float X { get; set; }
        public float GetX() => X;
    }

    public interface IMenuItem
    {
        Drawable Icon { get; }
        int ItemId { get; }
    }

    public interface IMenu
    {
        int Size();
        IMenuItem GetItem(int index);
    }

    public class View : Java.Lang.Object
    {
        static int nextId = 1;
        public View(Context context) { Context = context; }
        public Context Context { get; }
        public Android.Content.Res.Resources Resources => Android.Content.Res.Resources.Instance;
        /// <summary>
        /// Each view here gets the next counter value as its ID, starting at 1; on Android a view's
        /// ID starts as NO_ID (-1) until one is set.
        /// </summary>
        public int Id { get; set; } = nextId++;
        public object Tag { get; set; }
        public Drawable Background { get; set; }
        public void SetBackground(Drawable background) => Background = background;
        /// <summary>
        /// A fresh view here already has MatchParent by WrapContent parameters; on Android,
        /// LayoutParameters is null until the view is given parameters or added to a parent.
        /// </summary>
        public ViewGroup.LayoutParams LayoutParameters { get; set; } = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);
        public int ScrollX { get; set; }
        public float Alpha { get; set; } = 1;
        public ViewStates Visibility { get; set; }
        public int Width { get; private set; }
        public int Height { get; private set; }
        public int Right { get; private set; }
        public int PaddingLeft { get; private set; }
        public int PaddingTop { get; private set; }
        public int PaddingRight { get; private set; }
        public int PaddingBottom { get; private set; }
        public bool Focusable { get; set; } = true;
        public bool Clickable { get; set; }
        public bool VerticalScrollBarEnabled { get; set; }
        public bool HorizontalScrollBarEnabled { get; set; }
        public IOnClickListener ClickListener { get; private set; }
        public IOnTouchListener TouchListener { get; private set; }
        public void SetPadding(int left, int top, int right, int bottom) { PaddingLeft = left; PaddingTop = top; PaddingRight = right; PaddingBottom = bottom; }
        public void SetOnClickListener(IOnClickListener listener) => ClickListener = listener;
        public void SetOnTouchListener(IOnTouchListener listener) => TouchListener = listener;
        public void ClearFocus() { }
        /// <summary>A user's click on the view.</summary>
        public bool PerformClick() { ClickListener?.OnClick(this); return ClickListener != null; }
        /// <summary>
        /// Here changed is true only when the size differs, and Left and Top are not kept; Android
        /// also reports a change when the view only moves.
        /// </summary>
        public void Layout(int l, int t, int r, int b)
        {
            var changed = Width != r - l || Height != b - t;
            Width = r - l; Height = b - t; Right = r;
            OnLayout(changed, l, t, r, b);
        }
        protected virtual void OnLayout(bool changed, int l, int t, int r, int b) { }
        public virtual View FindViewById(int id) => Id == id ? this : null;

        public interface IOnClickListener { void OnClick(View v); }
        public interface IOnTouchListener { bool OnTouch(View v, MotionEvent e); }
    }

    public class ViewGroup : View
    {
        readonly List<View> children = new List<View>();
        public ViewGroup(Context context) : base(context) { }
        public int ChildCount => children.Count;
        public View GetChildAt(int index) => index >= 0 && index < children.Count ? children[index] : null;
        public void AddView(View child) => children.Add(child);
        public void AddView(View child, int index, LayoutParams layoutParams)
        {
            child.LayoutParameters = layoutParams;
            // A negative index inserts at the front here and a too-large index appends; Android
            // appends for a negative index and throws IndexOutOfBoundsException past the end.
            // Unlike Android, a child that already has a parent is not rejected.
            children.Insert(Math.Min(Math.Max(index, 0), children.Count), child);
        }
        public void RemoveViewAt(int index) => children.RemoveAt(index);
        public override View FindViewById(int id)
        {
            if (Id == id) return this;
            foreach (var c in children)
                if (c.FindViewById(id) is View v) return v;
            return null;
        }

        public class LayoutParams : Java.Lang.Object
        {
            public const int MatchParent = -1;
            public const int WrapContent = -2;
            public LayoutParams(int width, int height) { Width = width; Height = height; }
            public int Width { get; set; }
            public int Height { get; set; }
        }

        public class MarginLayoutParams : LayoutParams
        {
            /// <summary>
            /// A null source gives MatchParent by WrapContent here, where Android throws.
            /// </summary>
            public MarginLayoutParams(LayoutParams source) : base(source?.Width ?? MatchParent, source?.Height ?? WrapContent) { }
            public int LeftMargin, TopMargin, RightMargin, BottomMargin;
            public void SetMargins(int left, int top, int right, int bottom) { LeftMargin = left; TopMargin = top; RightMargin = right; BottomMargin = bottom; }
        }
    }
}

namespace Android.Widget
{
    using Android.Views;

    public enum ScrollState { Idle = 0, TouchScroll = 1, Fling = 2 }
    public enum LayoutRules { Above = 2 }

    public class TextView : View
    {
        readonly Drawable[] compound = new Drawable[4];
        public TextView(Context context) : base(context) { }
        public string Text { get; set; }
        public TextAlignment TextAlignment { get; set; }
        public Android.Graphics.Typeface Typeface { get; set; }
        public float TextSize { get; set; } = 14;
        public GravityFlags Gravity { get; set; }
        public Android.Content.Res.ColorStateList TextColors { get; private set; } = new Android.Content.Res.ColorStateList(unchecked((int)0xDE000000));
        public void SetTextColor(Android.Content.Res.ColorStateList colors) => TextColors = colors;
        public void SetTextColor(Android.Graphics.Color color) => TextColors = new Android.Content.Res.ColorStateList(color.ToArgb());
        /// <summary>
        /// The unit is ignored here, so TextSize keeps the raw number; Android converts the size to
        /// pixels, so TextSize reads back in pixels.
        /// </summary>
        public void SetTextSize(Android.Util.ComplexUnitType unit, float size) => TextSize = size;
        public void SetSingleLine() => SetSingleLine(true);
        public void SetSingleLine(bool singleLine) => SingleLine = singleLine;
        public bool SingleLine { get; private set; }
        /// <summary>
        /// Every TextView here starts with AllCaps true; on Android a plain TextView starts false,
        /// and buttons take the setting from the theme.
        /// </summary>
        public bool AllCaps { get; private set; } = true;
        public void SetAllCaps(bool allCaps) => AllCaps = allCaps;
        public object KeyListener { get; set; }
        public int CompoundDrawablePadding { get; set; }
        public Android.Text.Method.ITransformationMethod TransformationMethod { get; set; }
        public int SelectionStart { get; private set; }
        public void SetSelection(int index) => SelectionStart = index;
        public Drawable[] GetCompoundDrawables() => (Drawable[])compound.Clone();
        public void SetCompoundDrawablesRelative(Drawable start, Drawable top, Drawable end, Drawable bottom)
        {
            compound[0] = start; compound[1] = top; compound[2] = end; compound[3] = bottom;
        }
        /// <summary>
        /// The drawables are stored without bounds here; Android first sets each drawable's bounds
        /// to its intrinsic size.
        /// </summary>
        public void SetCompoundDrawablesRelativeWithIntrinsicBounds(Drawable start, Drawable top, Drawable end, Drawable bottom) => SetCompoundDrawablesRelative(start, top, end, bottom);
    }

    public class EditText : TextView { public EditText(Context context) : base(context) { } }
    public class Button : TextView { public Button(Context context) : base(context) { } }
    public class ImageView : View { public ImageView(Context context) : base(context) { } }

    public class DatePicker : Java.Lang.Object
    {
        public int Year { get; set; }
        public int Month { get; set; }
        public int DayOfMonth { get; set; }
        /// <summary>Milliseconds since 1970 UTC; Android's defaults are 1900-01-01 and 2100-12-31.</summary>
        public long MinDate { get; set; } = new DateTimeOffset(new DateTime(1900, 1, 1)).ToUnixTimeMilliseconds();
        public long MaxDate { get; set; } = new DateTimeOffset(new DateTime(2100, 12, 31)).ToUnixTimeMilliseconds();
    }

    public abstract class AbsListView : ViewGroup
    {
        protected AbsListView(Context context) : base(context) { }
        public event EventHandler<ScrollStateChangedEventArgs> ScrollStateChanged;
        /// <summary>The user scrolls (state) the list.</summary>
        public void SetScrollState(ScrollState state) => ScrollStateChanged?.Invoke(this, new ScrollStateChangedEventArgs(state));

        public class ScrollStateChangedEventArgs : EventArgs
        {
            public ScrollStateChangedEventArgs(ScrollState state) { ScrollState = state; }
            public ScrollState ScrollState { get; }
        }
    }

    public class ListView : AbsListView { public ListView(Context context) : base(context) { } }

    public class RelativeLayout : ViewGroup
    {
        public RelativeLayout(Context context) : base(context) { }
        public new class LayoutParams : ViewGroup.LayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
            public Dictionary<LayoutRules, int> Rules { get; } = new Dictionary<LayoutRules, int>();
            public void AddRule(LayoutRules verb, int subject) => Rules[verb] = subject;
        }
    }
}

namespace Android.Text.Method
{
    public interface ITransformationMethod { }
    public class PasswordTransformationMethod : Java.Lang.Object, ITransformationMethod
    {
        public static PasswordTransformationMethod Instance { get; } = new PasswordTransformationMethod();
    }
}

namespace Android.Util
{
    public enum ComplexUnitType { Px = 0, Dip = 1, Sp = 2 }

    public class DisplayMetrics : Java.Lang.Object
    {
        public float Density => (float)Android.Host.DeviceState.Density;
        public int WidthPixels => (int)Android.Host.DeviceState.ScreenWidth;
        public int HeightPixels => (int)Android.Host.DeviceState.ScreenHeight;
    }

    public static class TypedValue
    {
        /// <summary>
        /// Sp is scaled by density alone here, where Android uses the font-scaled density; for
        /// example, 10 Sp at density 2 gives 20. Units other than Px, Dip and Sp are not offered.
        /// </summary>
        public static float ApplyDimension(ComplexUnitType unit, float value, DisplayMetrics metrics) => unit == ComplexUnitType.Px ? value : value * metrics.Density;
    }
}

namespace Android.Graphics
{
    public struct Color
    {
        readonly int argb;
        public Color(int argb) { this.argb = argb; }
        public static Color Black => new Color(unchecked((int)0xFF000000));
        public static Color Transparent => new Color(0);
        public int ToArgb() => argb;
        public static explicit operator int(Color c) => c.argb;
    }

    public class PorterDuff : Java.Lang.Object
    {
        public enum Mode { Dst = 2, SrcIn = 5 }
    }

    public abstract class ColorFilter : Java.Lang.Object { }

    public class PorterDuffColorFilter : ColorFilter
    {
        public PorterDuffColorFilter(Color color, PorterDuff.Mode mode) { Color = color; Mode = mode; }
        public Color Color { get; }
        public PorterDuff.Mode Mode { get; }
    }

    public class Rect : Java.Lang.Object
    {
        public int Left, Top, Right, Bottom;
        public int Width() => Right - Left;
        public int Height() => Bottom - Top;
    }

    public class Typeface : Java.Lang.Object
    {
        public static Typeface Default { get; } = new Typeface();
        public string Family { get; private set; }
        public static Typeface Create(string family) => new Typeface { Family = family };
    }

    public class Bitmap : Java.Lang.Object
    {
        public Bitmap(byte[] data) { Data = data; }
        public byte[] Data { get; }
        public enum CompressFormat { Png, Jpeg }
        public bool Compress(CompressFormat format, int quality, System.IO.Stream stream)
        {
            // Format and quality are ignored here: the raw Data bytes are written as they are,
            // with no encoding.
            stream.Write(Data, 0, Data.Length);
            return true;
        }
    }
}

namespace Android.Graphics.Drawables
{
    using Android.Graphics;

    public class Drawable : Java.Lang.Object
    {
        public Drawable(string name = null) { Name = name; }
        public string Name { get; }
        public int Alpha { get; set; } = 255;
        /// <summary>
        /// Both intrinsic sizes are fixed at 24 here; a plain Android Drawable reports -1.
        /// </summary>
        public int IntrinsicWidth { get; } = 24;
        public int IntrinsicHeight { get; } = 24;
        public Rect Bounds { get; } = new Rect();
        public ColorFilter ColorFilter { get; private set; }
        public Drawable Mutate() => this;
        public void SetBounds(int left, int top, int right, int bottom) { Bounds.Left = left; Bounds.Top = top; Bounds.Right = right; Bounds.Bottom = bottom; }
        public void SetColorFilter(ColorFilter filter) => ColorFilter = filter;
        public void SetColorFilter(Color color, PorterDuff.Mode mode) => ColorFilter = new PorterDuffColorFilter(color, mode);
        public void ClearColorFilter() => ColorFilter = null;
        /// <summary>
        /// Tinting does nothing in this stub, unlike Android, where it changes how the drawable is
        /// drawn.
        /// </summary>
        public void SetTint(int tint) { }
        public void SetTintMode(PorterDuff.Mode mode) { }
    }
}
