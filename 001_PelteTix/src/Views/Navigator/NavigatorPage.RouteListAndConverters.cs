/*
 * Scrolls the route's maneuver list back to its first maneuver each time the list gets new items,
 * and supplies two navigator binding converters. One converter turns a route value into a share of
 * the view model's longest route; the other picks the no-results text for a transport mode.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using PelteTix.Controls;
using PelteTix.Converters;
using PelteTix.ViewModels.Navigator;
using Xamarin.Forms;
using Xamarin.Forms.HereMaps;
using Xamarin.Forms.Xaml;

namespace PelteTix.Views.Navigator
{
    public partial class NavigatorPage
    {
        /// <summary>
        /// The theme's primary contrast color at 70 percent of its alpha.
        /// </summary>
        public static Color SecondaryNavBarColor = Theme.PrimaryContrast.MultiplyAlpha(0.7);

        async void CurrentRoute_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(ListView.ItemsSource))
            {
                /* 
                    Yes, this is *REALLY* necessary 
                    `ScrollTo` won't work until ListView finishes rendering itself and its items, nor during `PropertyChanged` execution
                */
                await Task.Delay(100);
                // Only a ListView sender is scrolled; any other sender is ignored.
                var listView = sender as ListView;
                if (listView != null)
                {
                    // Each step may be null, so a missing or empty route leaves the scroll
                    // position as it was.
                    var firstManeuver = ViewModel.CurrentRoute?.Route?.Maneuvers?.FirstOrDefault();
                    if (firstManeuver != null)
                    {
                        // Jumps without animation so the first maneuver sits at the top of the
                        // list.
                        listView.ScrollTo(firstManeuver, ScrollToPosition.Start, false);
                    }
                }
            }
        }
    }

    public class Value2ProgressConverter : BaseValueConverter
    {
        public override object Convert(object value, Type targetType, object? parameter, System.Globalization.CultureInfo culture)
        {
            try
            {
                // For example, a value of 5 with a longest route of 20 gives 0.25.
                return System.Convert.ToDouble(value) / ViewModel.LongestRoute;
            }
            catch
            {
                // Any failure here, such as a value that cannot become a double, shows as zero
                // progress.
                return 0d;
            }
        }

        public NavigatorViewModel ViewModel { get; set; } = default!;
    }

    public class TransportModeNoResults2TextConverter : BaseValueConverter
    {
        public override object? Convert(object value, Type targetType, object? parameter, System.Globalization.CultureInfo culture)
        {
            switch ((TransportMode)value)
            {
                case TransportMode.Car: return PelteTix.I18N.Resources.AppTexts.Navigator_Router_No_Results_Found_Car;
                case TransportMode.Pedestrian: return PelteTix.I18N.Resources.AppTexts.Navigator_Router_No_Results_Found_Pedestrian;
                case TransportMode.Bike: return PelteTix.I18N.Resources.AppTexts.Navigator_Router_No_Results_Found_Bike;
                case TransportMode.Scooter: return PelteTix.I18N.Resources.AppTexts.Navigator_Router_No_Results_Found_Scooter;
                // Transport modes without their own text give null.
                default:
                    return null;
            }
        }

        public NavigatorViewModel ViewModel { get; set; } = default!;
    }
}
