/*
 * Builds the row template for the promotions list: each row is a rounded card frame holding a
 * PromotionExcerptView. Display properties bind to the row's promotion item, while the favorite
 * and select commands bind to the page's ViewModel and receive that item as their parameter.
 */
namespace PelteTix.Views.Marketing
{
    using PelteTix.Controls;
    using PelteTix.Models;
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;

    /// <summary>
    /// Page to show the promotions list page.
    /// </summary>
    public partial class PromotionsPage : CustomPage
    {
        /// <summary>
        /// The data template to display a promotion in the list
        /// </summary>
        private DataTemplate LoadDataTemplate() =>
            new DataTemplate(() =>
            {
                // Zero padding with IsClippedToBounds lets the excerpt view fill the card while
                // being clipped to the frame's bounds.
                var dataTemplateFrame = new Frame
                {
                    Margin = Theme.SmallPadding,
                    Padding = new Thickness(0),
                    CornerRadius = 4,
                    HasShadow = false,
                    IsClippedToBounds = true,
                    BackgroundColor = Theme.CardBackgroundColor,
                };

                // Image size comes from page-level values, so every row uses the same image
                // dimensions.
                var saleView = new PromotionExcerptView
                {
                    ImageWidth = PromotionsPage.ImagesInListWidth,
                    ImageHeight = PromotionsPage.ImagesInListHeight,
                };

                // These bindings set no Source, so they resolve against the row's BindingContext,
                // which is the promotion item.
                saleView.SetBinding(PromotionExcerptView.TitleProperty, new Binding(nameof(PromotionExcerptModel.Title)));
                saleView.SetBinding(PromotionExcerptView.SynopsisProperty, new Binding(nameof(PromotionExcerptModel.Synopsis)));
                saleView.SetBinding(PromotionExcerptView.UrlProperty, new Binding(nameof(PromotionExcerptModel.ImageUrl)));
                saleView.SetBinding(PromotionExcerptView.IsNewProperty, new Binding(nameof(PromotionExcerptModel.IsNew)));
                saleView.SetBinding(PromotionExcerptView.LastDaysProperty, new Binding(nameof(PromotionExcerptModel.LastDays)));
                saleView.SetBinding(PromotionExcerptView.IsFavoriteProperty, new Binding(nameof(PromotionExcerptModel.IsFavorite)));
                // The item has no command of its own, so Source points at the ViewModel; the "."
                // binding below passes the whole item as the parameter.
                saleView.SetBinding(PromotionExcerptView.CommandProperty, new Binding(nameof(ViewModel.ToggleFavoriteCommand)) { Source = ViewModel });
                saleView.SetBinding(PromotionExcerptView.CommandParameterProperty, new Binding("."));

                var viewTappedGestureRecognizer = new TapGestureRecognizer();

                // A tap anywhere on the excerpt view runs SelectPromotionCommand with the tapped
                // item.
                viewTappedGestureRecognizer.SetBinding(TapGestureRecognizer.CommandProperty, new Binding(nameof(ViewModel.SelectPromotionCommand)) { Source = ViewModel });
                viewTappedGestureRecognizer.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));

                saleView.GestureRecognizers.Add(viewTappedGestureRecognizer);

                dataTemplateFrame.Content = saleView;

                return dataTemplateFrame;
            });
    }
}
