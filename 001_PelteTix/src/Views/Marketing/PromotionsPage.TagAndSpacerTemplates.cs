/*
 * Builds in code the item views for the promotions page's lists: a styled button for each
 * promotion tag and a fixed-height spacer. Templates read the view model and resources through
 * root, so root must be set before LoadDataTemplate runs. Resource lookups try the page first,
 * then the application.
 */
using PelteTix.Controls;
using PelteTix.Models;
using Xamarin.Forms;

namespace PelteTix.Views.Marketing
{
    public partial class PromotionsPage : CustomPage
    {
        private sealed partial class PromotionTagTemplate
        {
            internal PromotionsPage root;

            internal object LoadDataTemplate()
            {
                var button = new CustomButton();
                button.SetBinding(Button.TextProperty, new Binding(nameof(PromotionTagModel.Tag)));
                // The item is the binding context, so the command must come from the page's view
                // model; the "." parameter passes the tagged item itself.
                button.SetBinding(Button.CommandProperty, new Binding("SelectPromotionTagCommand", source: root.ViewModel));
                button.SetBinding(Button.CommandParameterProperty, new Binding("."));
                button.SetBinding(Element.ClassIdProperty, new Binding(nameof(PromotionTagModel.Current), converter: (IValueConverter)FindResource("ActiveSegmentConverter")));
                // This handler fires on click alongside the bound command.
                button.Clicked += root.PromotionTag_OnClicked;
                button.SetValue(CustomButton.UppercaseProperty, false);
                button.SetBinding(View.MarginProperty, new Binding(nameof(PromotionTagModel.Id), converter: (IValueConverter)FindResource("PromotionTagId2MarginConverter")));
                button.Style = (Style)FindResource("CategoryFilterButtonStyle");
                return button;
            }

            private object FindResource(string key)
            {
                // Page resources override application ones; a key missing from both makes the
                // application indexer throw.
                if (root.Resources != null && root.Resources.TryGetValue(key, out var value))
                {
                    return value;
                }
                return Application.Current.Resources[key];
            }
        }

        private sealed class SpacerTemplate
        {
            internal object[] parentValues;
            internal PromotionsPage root;

            public SpacerTemplate()
            {
            }

            internal object LoadDataTemplate()
            {
                var spacer = new Spacer();
                // Unbound, so every spacer gets the same theme height.
                spacer.HeightRequest = Theme.LargeSpacing;
                return spacer;
            }
        }

        private sealed partial class PromotionItemTemplate
        {
            internal object[] parentValues;
            internal PromotionsPage root;

            public PromotionItemTemplate()
            {
            }
        }
    }
}
