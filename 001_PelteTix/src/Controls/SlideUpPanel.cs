using System;
using System.Threading.Tasks;
using PelteTix.Extensions;
using Xamarin.Forms;

namespace PelteTix.Controls
{
    public enum SlideUpPanelCorners
    {
        Square,
        Round
    }

    /// <summary>
    /// Panel that slides up from the bottom. Shown, it shows its header (its content down to
    /// LastHeaderElement); a swipe up shows it, or opens it whole when shown; a swipe down closes it back to the header and
    /// then hides it. OnShow and OnHide tell whether the user did it.
    /// </summary>
    public class SlideUpPanel : ContentView
    {
        public static readonly BindableProperty IsOpenProperty =
            BindableProperty.Create(nameof(IsOpen), typeof(bool), typeof(SlideUpPanel), false);

        public static readonly BindableProperty VisibleHeightProperty =
            BindableProperty.Create(nameof(VisibleHeight), typeof(double), typeof(SlideUpPanel), 0d);

        public SlideUpPanel()
        {
            var up = new SwipeGestureRecognizer { Direction = SwipeDirection.Up };
            up.Swiped += async (s, e) => { if (VisibleHeight > 0) await Open(); else await Show(true, true); };
            var down = new SwipeGestureRecognizer { Direction = SwipeDirection.Down };
            down.Swiped += async (s, e) =>
            {
                if (IsOpen)
                    await Show(true, true);
                else
                    await Hide(true, true);
            };
            GestureRecognizers.Add(up);
            GestureRecognizers.Add(down);
        }

        private bool _placed;

        /// <summary>The panel starts shown, its header in sight, once it has its size, unless it was hidden before.</summary>
        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
            if (!_placed && height > 0)
            {
                _placed = true;
                if (Content?.IsVisible != false)
                    Show(false);
            }
        }

        public event EventHandler<bool> OnShow;
        public event EventHandler<bool> OnHide;

        /// <summary>The last element of the header, which stays in sight while the panel is not open.</summary>
        public View LastHeaderElement { get; set; }

        public bool IsOpen
        {
            get => (bool)GetValue(IsOpenProperty);
            private set => SetValue(IsOpenProperty, value);
        }

        /// <summary>How much of the panel is in sight.</summary>
        public double VisibleHeight
        {
            get => (double)GetValue(VisibleHeightProperty);
            private set => SetValue(VisibleHeightProperty, value);
        }

        private double HeaderHeight
        {
            get
            {
                if (LastHeaderElement == null)
                    return Height;
                var bottom = LastHeaderElement.Height;
                for (Element element = LastHeaderElement; element != null && element != this; element = element.Parent)
                    bottom += (element as VisualElement)?.Y ?? 0;
                return bottom;
            }
        }

        public Task Show(bool animated = true, bool userAction = false)
        {
            if (Content != null)
                Content.IsVisible = true;
            IsOpen = false;
            OnShow?.Invoke(this, userAction);
            return MoveTo(HeaderHeight, animated);
        }

        public Task Open(bool animated = true)
        {
            IsOpen = true;
            return MoveTo(Height, animated);
        }

        public async Task Hide(bool animated = true, bool userAction = false)
        {
            IsOpen = false;
            await MoveTo(0, animated);
            if (Content != null)
                Content.IsVisible = false;
            OnHide?.Invoke(this, userAction);
        }

        private Task MoveTo(double visibleHeight, bool animated)
        {
            VisibleHeight = Math.Max(0, visibleHeight);
            var y = Math.Max(0, Height - VisibleHeight);
            if (animated)
                return this.FixedTranslateTo(0, y, 250, Easing.SinOut);
            TranslationY = y;
            return Task.CompletedTask;
        }
    }

    /// <summary>The handle drawn at the top of a slide-up panel.</summary>
    public class SlideUpPanelKnob : ContentView
    {
        /// <summary>Margin of the panel's card, leaving room above it for the knob's shadow.</summary>
        public static readonly Thickness MarginSize = new Thickness(0, 6, 0, 0);

        public static readonly BindableProperty CornersProperty =
            BindableProperty.Create(nameof(Corners), typeof(SlideUpPanelCorners), typeof(SlideUpPanelKnob), SlideUpPanelCorners.Square,
                propertyChanged: (b, o, n) => ((SlideUpPanelKnob)b)._bar.CornerRadius = (SlideUpPanelCorners)n == SlideUpPanelCorners.Round ? 2 : 0);

        public static readonly BindableProperty IsOpenProperty =
            BindableProperty.Create(nameof(IsOpen), typeof(bool), typeof(SlideUpPanelKnob), false,
                propertyChanged: (b, o, n) => ((SlideUpPanelKnob)b)._bar.Color = (bool)n ? Theme.Accent : Theme.DividerColor);

        private readonly BoxView _bar = new BoxView { Color = Theme.DividerColor, WidthRequest = 40, HeightRequest = 4, HorizontalOptions = LayoutOptions.Center };

        public SlideUpPanelKnob()
        {
            Padding = Theme.SmallVerticalPadding;
            Content = _bar;
        }

        public SlideUpPanelCorners Corners
        {
            get => (SlideUpPanelCorners)GetValue(CornersProperty);
            set => SetValue(CornersProperty, value);
        }

        public bool IsOpen
        {
            get => (bool)GetValue(IsOpenProperty);
            set => SetValue(IsOpenProperty, value);
        }
    }
}
