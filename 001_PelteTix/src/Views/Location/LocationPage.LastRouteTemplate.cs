/*
 * Builds in code the visual for one route item on the location page: a card with a grid showing a
 * route icon, a date and time range, a distance, and an end address, with a transparent button
 * added over it. Every binding without an explicit source reads from the BindingContext given to
 * the returned cell. The one exception is the button's command, which binds to the page element
 * named ViewModel and receives the route item as its parameter. Converters and styles come from
 * GetStaticResource, which checks the page's resources before the application's.
 */
using System;

using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.HereMaps;
using Xamarin.Forms.Xaml;

using PelteTix.Controls;
using PelteTix.Converters;
using PelteTix.I18N.Resources;
using PelteTix.Interfaces;
using PelteTix.Models;
using PelteTix.ViewModels.Location;

namespace PelteTix.Views.Location
{
    public partial class LocationPage : CustomPage, ITabBarNavigationAware
    {
        #region DataTemplates

        /// <summary>
        /// Each call builds a new tree of controls with its own bindings and caches nothing, so no
        /// two cells share a control.
        /// </summary>
        internal object LoadLastRouteTemplate()
        {
            #region FakeViewCell
            FakeViewCell __fakeViewCell = new FakeViewCell();
            __fakeViewCell.SetValue(VisualElement.BackgroundColorProperty, Theme.CardBackgroundColor);

            #region messageLayout
            Grid __messageLayout = new Grid();
            __messageLayout.SetValue(Grid.RowSpacingProperty, Theme.MinimumSpacing);
            __messageLayout.SetValue(Grid.ColumnSpacingProperty, Theme.MediumSpacing);
            // With input transparency on the grid, taps over the icon and labels are not taken by
            // the grid itself; the button added to the cell later handles taps.
            __messageLayout.SetValue(VisualElement.InputTransparentProperty, true);
            __messageLayout.SetValue(Xamarin.Forms.Layout.PaddingProperty, Theme.SmallCellPadding);
            // There are two columns: the icon gets its natural width and the text gets the rest.
            // There are two rows sized to content: the date and distance line on top, and the
            // address below.
            __messageLayout.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            __messageLayout.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            __messageLayout.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            __messageLayout.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            #region UserRoutePictureImage

            TintedImage userRoutePictureImage = new TintedImage();

            userRoutePictureImage.SetValue(Grid.RowProperty, 0);
            userRoutePictureImage.SetValue(Grid.ColumnProperty, 0);
            // Spanning both rows keeps the icon level with the date line and the address, and
            // VerticalOptions Start pins it to the top.
            userRoutePictureImage.SetValue(Grid.RowSpanProperty, 2);
            userRoutePictureImage.SetValue(View.HorizontalOptionsProperty, LayoutOptions.Center);
            userRoutePictureImage.SetValue(View.VerticalOptionsProperty, LayoutOptions.Start);
            // The icon moves down 4 units on Android only; every other platform gets 0.
            userRoutePictureImage.TranslationY = Device.RuntimePlatform == Device.Android ? 4 : 0;
            userRoutePictureImage.SetValue(TintedImage.TintColorProperty, Theme.DefaultIconColor);
            // The path "." hands the whole route item to RouteIconConverter rather than a single
            // property, so the converter chooses the icon from the item.
            userRoutePictureImage.SetBinding(Image.SourceProperty, new Binding(".", converter: (IValueConverter)GetStaticResource("RouteIconConverter")));
            __messageLayout.Children.Add(userRoutePictureImage);


            #endregion

            #region UserMessageLabel

            Label userMessageLabel = new Label();

            userMessageLabel.SetValue(Grid.RowProperty, 0);
            userMessageLabel.SetValue(Grid.ColumnProperty, 1);
            userMessageLabel.SetValue(View.HorizontalOptionsProperty, LayoutOptions.Start);
            userMessageLabel.SetValue(Label.HorizontalTextAlignmentProperty, TextAlignment.Start);
            userMessageLabel.SetValue(View.VerticalOptionsProperty, LayoutOptions.Center);
            userMessageLabel.SetValue(Label.VerticalTextAlignmentProperty, TextAlignment.Center);
            // NoWrap keeps the date and time range on one line even when the column is narrow.
            userMessageLabel.SetValue(Label.LineBreakModeProperty, LineBreakMode.NoWrap);
            userMessageLabel.Style = (Style)GetStaticResource("SmallLabelStyle");

            #region FormattedString

            FormattedString formattedString = new FormattedString();

            #region Span

            Span span = new Span();

            #region Binding

            // "{0:d}" formats StartDate with the current culture's short date pattern. The
            // following spans give date, two spaces, start time, " - ", end time.
            span.SetBinding(Span.TextProperty, new Binding("StartDate", BindingMode.OneWay, stringFormat: "{0:d}"));

            span.SetValue(Span.FontSizeProperty, Theme.NormalFont);

            #endregion
            #endregion
            formattedString.Spans.Add(span);

            #region Span

            Span span1 = new Span();
            // Separator spans hold fixed text with no binding, so they stay the same for every
            // item.
            span1.SetValue(Span.TextProperty, "  ");
            #endregion
            formattedString.Spans.Add(span1);

            #region Span

            Span span2 = new Span();

            #region Binding

            // "{0:t}" is the culture's short time pattern and is used for both StartDate and
            // EndDate.
            span2.SetBinding(Span.TextProperty, new Binding("StartDate", BindingMode.OneWay, stringFormat: "{0:t}"));

            #endregion
            #endregion
            formattedString.Spans.Add(span2);

            #region Span

            Span span3 = new Span();
            span3.SetValue(Span.TextProperty, " - ");
            #endregion
            formattedString.Spans.Add(span3);

            #region Span

            Span span4 = new Span();

            #region Binding

            span4.SetBinding(Span.TextProperty, new Binding("EndDate", BindingMode.OneWay, stringFormat: "{0:t}"));

            #endregion
            formattedString.Spans.Add(span4);
            userMessageLabel.SetValue(Label.FormattedTextProperty, formattedString);
            #endregion

            #endregion
            __messageLayout.Children.Add(userMessageLabel);


            #endregion

            #region DistanceLabel

            Label distanceLabel = new Label();

            distanceLabel.SetValue(Grid.RowProperty, 0);
            // The distance label shares row 0, column 1 with the date label. The date text starts
            // at the left edge and the distance ends at the right edge, so both sit on one line.
            distanceLabel.SetValue(Grid.ColumnProperty, 1);
            distanceLabel.SetBinding(Label.TextProperty, new Binding("Distance", converter: (IValueConverter)GetStaticResource("DistanceToTextConverter")));
            distanceLabel.SetValue(Label.TextColorProperty, Theme.Accent);
            distanceLabel.SetValue(View.HorizontalOptionsProperty, LayoutOptions.End);
            distanceLabel.SetValue(Label.HorizontalTextAlignmentProperty, TextAlignment.End);
            distanceLabel.SetValue(View.VerticalOptionsProperty, LayoutOptions.Center);
            distanceLabel.SetValue(Label.VerticalTextAlignmentProperty, TextAlignment.Center);
            distanceLabel.Style = (Style)GetStaticResource("SmallLabelStyle");

            __messageLayout.Children.Add(distanceLabel);


            #endregion

            #region EndAddressLabel

            Label endAddressLabel = new Label();

            endAddressLabel.SetValue(Grid.RowProperty, 1);
            endAddressLabel.SetValue(Grid.ColumnProperty, 1);
            endAddressLabel.SetValue(View.HorizontalOptionsProperty, LayoutOptions.Start);
            endAddressLabel.SetValue(Label.HorizontalTextAlignmentProperty, TextAlignment.Start);
            endAddressLabel.SetValue(View.VerticalOptionsProperty, LayoutOptions.Center);
            endAddressLabel.SetValue(Label.VerticalTextAlignmentProperty, TextAlignment.Center);


            #region Binding

            // The end address is bound as is, with no converter or format, and shows in the
            // secondary text color.
            endAddressLabel.SetBinding(Label.TextProperty, new Binding("EndAddress"));

            #endregion
            endAddressLabel.SetValue(Label.TextColorProperty, Theme.SecondaryText);
            endAddressLabel.Style = (Style)GetStaticResource("SmallLabelStyle");
            __messageLayout.Children.Add(endAddressLabel);


            #endregion

            #endregion
            __fakeViewCell.Children.Add(__messageLayout);

            #region CellRevealButton

            CustomButton cellRevealButton = new CustomButton();

            #region Binding

            // The source is set explicitly, so RouteDetailsCommand is found on the object named
            // ViewModel rather than on the route item that is the cell's BindingContext.
            cellRevealButton.SetBinding(Button.CommandProperty, new Binding("RouteDetailsCommand", source: this.FindByName<object>("ViewModel")));

            #endregion

            #region Binding

            // Binding "." passes the route item itself as the command parameter, so the command
            // knows which route was tapped.
            cellRevealButton.SetBinding(Button.CommandParameterProperty, new Binding("."));
            cellRevealButton.Style = (Style)GetStaticResource("TransparentButtonStyle");


            #endregion

            // The button is added after __messageLayout, so it comes later in the cell's children
            // than the grid.
            __fakeViewCell.Children.Add(cellRevealButton);

            #endregion

            return __fakeViewCell;

            #endregion
        }

        /// <summary>
        /// The page's own Resources are tried first with TryGetValue, so a missing key there falls
        /// through quietly. The application dictionary is read with its indexer, which throws
        /// KeyNotFoundException when the key is absent there too.
        /// </summary>
        object GetStaticResource(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value;

            return Application.Current.Resources[key];
        }
        #endregion
    }
}
