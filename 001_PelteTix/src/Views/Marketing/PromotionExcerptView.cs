/*
 * A list card built in code. The grid's first row stacks the promotion image and the new/last-days
 * bubble; its second row holds the title, synopsis and favourite button. Every child binds to this
 * view's own bindable properties with the view as source, so the card shows what the list template
 * sets on those properties, not its inherited binding context. Tapping the star runs Command with
 * CommandParameter, and IsFavorite only chooses which star is shown.
 */
using System.Windows.Input;
using FFImageLoading.Forms;
using PelteTix.Controls;
using Xamarin.Forms;

namespace PelteTix.Views.Marketing
{
    /// <summary>
    /// A promotion's card in the list: its image with the new / last-days bubble, title, synopsis
    /// and a favourite toggle that runs Command with CommandParameter.
    /// </summary>
    public class PromotionExcerptView : Grid
    {
        public static readonly BindableProperty TitleProperty = BindableProperty.Create(nameof(Title), typeof(string), typeof(PromotionExcerptView));
        public static readonly BindableProperty SynopsisProperty = BindableProperty.Create(nameof(Synopsis), typeof(string), typeof(PromotionExcerptView));
        public static readonly BindableProperty UrlProperty = BindableProperty.Create(nameof(Url), typeof(string), typeof(PromotionExcerptView));
        /// <summary>
        /// -1 is also Xamarin's value for an unset size request, so by default the image is not
        /// given a fixed width or height.
        /// </summary>
        public static readonly BindableProperty ImageWidthProperty = BindableProperty.Create(nameof(ImageWidth), typeof(double), typeof(PromotionExcerptView), -1d);
        public static readonly BindableProperty ImageHeightProperty = BindableProperty.Create(nameof(ImageHeight), typeof(double), typeof(PromotionExcerptView), -1d);
        public static readonly BindableProperty IsNewProperty = BindableProperty.Create(nameof(IsNew), typeof(bool), typeof(PromotionExcerptView));
        public static readonly BindableProperty LastDaysProperty = BindableProperty.Create(nameof(LastDays), typeof(bool), typeof(PromotionExcerptView));
        /// <summary>
        /// Drives only the star text through FavoriteMarkConverter; the button itself never changes
        /// this value.
        /// </summary>
        public static readonly BindableProperty IsFavoriteProperty = BindableProperty.Create(nameof(IsFavorite), typeof(bool), typeof(PromotionExcerptView));
        public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(PromotionExcerptView));
        public static readonly BindableProperty CommandParameterProperty = BindableProperty.Create(nameof(CommandParameter), typeof(object), typeof(PromotionExcerptView));

        public string Title { get => (string)GetValue(TitleProperty); set => SetValue(TitleProperty, value); }
        public string Synopsis { get => (string)GetValue(SynopsisProperty); set => SetValue(SynopsisProperty, value); }
        public string Url { get => (string)GetValue(UrlProperty); set => SetValue(UrlProperty, value); }
        public double ImageWidth { get => (double)GetValue(ImageWidthProperty); set => SetValue(ImageWidthProperty, value); }
        public double ImageHeight { get => (double)GetValue(ImageHeightProperty); set => SetValue(ImageHeightProperty, value); }
        public bool IsNew { get => (bool)GetValue(IsNewProperty); set => SetValue(IsNewProperty, value); }
        public bool LastDays { get => (bool)GetValue(LastDaysProperty); set => SetValue(LastDaysProperty, value); }
        public bool IsFavorite { get => (bool)GetValue(IsFavoriteProperty); set => SetValue(IsFavoriteProperty, value); }
        public ICommand Command { get => (ICommand)GetValue(CommandProperty); set => SetValue(CommandProperty, value); }
        public object CommandParameter { get => GetValue(CommandParameterProperty); set => SetValue(CommandParameterProperty, value); }

        public PromotionExcerptView()
        {
            RowSpacing = 0;
            var image = new CachedImage { Aspect = Aspect.AspectFill };
            image.SetBinding(Image.SourceProperty, new Binding(nameof(Url), source: this));
            image.SetBinding(WidthRequestProperty, new Binding(nameof(ImageWidth), source: this));
            image.SetBinding(HeightRequestProperty, new Binding(nameof(ImageHeight), source: this));
            // Cell (0,0) is shared with the bubble below; the bubble is added later and so is
            // drawn on top of the image.
            Children.Add(image, 0, 0);

            // Start/Start options with the small padding as margin keep the bubble at the image's
            // top-left corner instead of stretching it over the cell.
            var bubble = new PromotionBubbleView { HorizontalOptions = LayoutOptions.Start, VerticalOptions = LayoutOptions.Start, Margin = Theme.SmallPadding };
            bubble.SetBinding(PromotionBubbleView.IsNewProperty, new Binding(nameof(IsNew), source: this));
            bubble.SetBinding(PromotionBubbleView.LastDaysProperty, new Binding(nameof(LastDays), source: this));
            Children.Add(bubble, 0, 0);

            // Styles are read from the application's resources when each card is built, so these
            // keys must exist before the first card is constructed.
            var title = new Label { Style = (Style)Application.Current.Resources["MediumLabelStyle"] };
            title.SetBinding(Label.TextProperty, new Binding(nameof(Title), source: this));
            // WordWrap lets the synopsis run over several lines instead of being cut off.
            var synopsis = new Label { Style = (Style)Application.Current.Resources["SmallLightLabelStyle"], LineBreakMode = LineBreakMode.WordWrap };
            synopsis.SetBinding(Label.TextProperty, new Binding(nameof(Synopsis), source: this));
            var favorite = new CustomButton { Style = (Style)Application.Current.Resources["LinkButtonStyle"], HorizontalOptions = LayoutOptions.End };
            // The button's text is the star itself, chosen from IsFavorite.
            favorite.SetBinding(Button.TextProperty, new Binding(nameof(IsFavorite), source: this, converter: new FavoriteMarkConverter()));
            // Command and parameter pass straight through, so the card holds no favourite logic;
            // the bound command's CanExecute decides whether the button is enabled.
            favorite.SetBinding(Button.CommandProperty, new Binding(nameof(Command), source: this));
            favorite.SetBinding(Button.CommandParameterProperty, new Binding(nameof(CommandParameter), source: this));
            // Row 1, under the image; the end-aligned button puts the star at the right edge.
            Children.Add(new StackLayout { Padding = Theme.StandardPadding, Children = { title, synopsis, favorite } }, 0, 1);
        }

        private class FavoriteMarkConverter : Converters.BaseValueConverter
        {
            /// <summary>
            /// Only a boxed true gives the filled star; false, null or any other value gives the
            /// outline star.
            /// </summary>
            public override object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture) =>
                value is true ? "\u2605" : "\u2606";
        }
    }
}
