using Xamarin.Forms;

namespace PelteTix.Controls
{
    /// <summary>
    /// A layout that looks like a list cell: its content between an optional divider on top and a
    /// divider at the bottom (on by default).
    /// </summary>
    public class FakeViewCell : StackLayout
    {
        public static readonly BindableProperty TopDividerProperty =
            BindableProperty.Create(nameof(TopDivider), typeof(bool), typeof(FakeViewCell), false,
                propertyChanged: (b, o, n) => ((FakeViewCell)b)._top.IsVisible = (bool)n);

        public static readonly BindableProperty BottomDividerProperty =
            BindableProperty.Create(nameof(BottomDivider), typeof(bool), typeof(FakeViewCell), true,
                propertyChanged: (b, o, n) => ((FakeViewCell)b)._bottom.IsVisible = (bool)n);

        private readonly ListDivider _top = new ListDivider { IsVisible = false };
        private readonly ListDivider _bottom = new ListDivider();

        public FakeViewCell()
        {
            Spacing = 0;
            Children.Add(_top);
        }

        public bool TopDivider
        {
            get => (bool)GetValue(TopDividerProperty);
            set => SetValue(TopDividerProperty, value);
        }

        public bool BottomDivider
        {
            get => (bool)GetValue(BottomDividerProperty);
            set => SetValue(BottomDividerProperty, value);
        }

        protected override void OnParentSet()
        {
            base.OnParentSet();
            // By the time the cell is placed its content is in, and the bottom divider goes after it.
            if (Parent == null)
                return;
            Children.Remove(_bottom);
            Children.Add(_bottom);
        }
    }
}
