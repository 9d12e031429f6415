/*
 * Computes promotion image and list-cell sizes once, as static values derived from the device
 * width in units and the tenant's image ratio.
 */
using PelteTix.Helpers;
using PelteTix.ViewModels.Marketing;
using System;
using Xamarin.Forms;
using Xamarin.Forms.HereMaps;
using Xamarin.Forms.Xaml;

namespace PelteTix.Views.Marketing
{
    [XamlFilePathAttribute("Views\\Marketing\\PromotionsPage.xaml")]
    public partial class PromotionsPage : Controls.CustomPage
    
    {
        public static readonly double ImagesWidth = DeviceDisplayInfo.UnitsWidth;

        /// <summary>
        /// Height follows width through the ratio, so full-width images keep the tenant's aspect
        /// ratio.
        /// </summary>
        public static readonly double ImagesHeight = DeviceDisplayInfo.UnitsWidth * Tenant.MarketingPromotionsImageRatio;

        /// <summary>
        /// Insets list images by the small spacing on each side.
        /// </summary>
        public static readonly double ImagesInListWidth = DeviceDisplayInfo.UnitsWidth - Theme.SmallSpacing * 2;

        /// <summary>
        /// Relies on ImagesInListWidth being initialized first, since static initializers run in
        /// declaration order.
        /// </summary>
        public static readonly double ImagesInListHeight = ImagesInListWidth * Tenant.MarketingPromotionsImageRatio;

        /// <summary>
        /// Adds image height, spacings, one normal and three small font heights plus 2, rounded to
        /// whole units.
        /// </summary>
        public static readonly double PromotionCellHeight =
                                  Math.Round(ImagesInListHeight +
                                            (Theme.MinimumSpacing + Theme.MediumSpacing * 2) +
                                             Theme.NormalFont + Theme.SmallFont * 3 + 2);
    }
}
