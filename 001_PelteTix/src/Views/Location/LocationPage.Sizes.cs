/*
 * Computes the last-route cell text widths once, from the display width.
 */
using PelteTix.Controls;
using PelteTix.Interfaces;
using Xamarin.Forms;

namespace PelteTix.Views.Location
{
    public partial class LocationPage : CustomPage, ITabBarNavigationAware
    {
        public static readonly double LastRouteCellTextWidth = Helpers.DeviceDisplayInfo.UnitsWidth - 24;
        /// <summary>
        /// Takes another 24 off, so a 375-unit display gives a text width of 351 and a column of
        /// 327.
        /// </summary>
        public static readonly GridLength LastRouteCellTextGridWidth = new GridLength(LastRouteCellTextWidth - 24);
    }
}
