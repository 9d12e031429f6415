/*
 * Shows a car's status page for the shared car or a given vehicle, and keeps its quick-status
 * cards up to date as the car changes. Each constructor loads the XAML, sets the vehicle and then
 * subscribes, which also starts initialization without waiting for it. Every car-updated
 * notification swaps in the new vehicle, rebinds the page, reinitializes the view model and
 * rebuilds the cards. Rebuilding fills the fuel, electrical, warm-up, last-month start and average
 * consumption charts, then raises change notifications for each matching collection.
 */
using System;
using System.Linq;
using PelteTix.Controls;
using PelteTix.Extensions;
using PelteTix.Helpers;
using PelteTix.I18N.Resources;
using PelteTix.Models;
using PelteTix.Services;
using PelteTix.ViewModels;
using PelteTix.Views.MyCar;
using NodaTime;
using NodaTime.Text;
using Syncfusion.DataSource.Extensions;
using Syncfusion.SfListView.XForms;
using Syncfusion.SfPullToRefresh.XForms;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelteTix.Views.MyCar
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MyCarPage : CustomPage
    {
        public MyCarPage()
        {
            InitializeComponent();
            Vehicle = MyCarShared.Car;
            Susbscribe();
        }

        public MyCarPage(Vehicle vehicle)
        {
            InitializeComponent();
            Vehicle = vehicle;
            Susbscribe();
        }

        private void Susbscribe()
        {
            // Connecting is turned off when the notification was sent by the garage instance
            // itself.
            void receive(object s, CarUpdatedMessageArgs e)
            {
                Vehicle = e.Vehicle;
                BindingContext = this;
                ViewModel.Initialize(Vehicle);
                ViewModel.CanConnect = !s.Equals(Garage.Instance);
                HasFailures = Vehicle.Failures.Count > 0;
                BuildQuickCards();
            }

            // Detaching before attaching stops the same delegate from being attached twice.
            MyCarShared.CarUpdated -= receive;
            MyCarShared.CarUpdated += receive;
            // The task is discarded, so the constructor returns before initialization finishes.
            _ = InitializationAsync();
        }

        /// <summary>
        /// The new modifier hides any inherited Vehicle member, so the handler and card builder use
        /// this one.
        /// </summary>
        public new Vehicle Vehicle { get; set; }

        private void BuildQuickCards()
        {
            // Collections are created only once, so later rebuilds update the existing instances
            // that the charts are bound to.
            if (ViewModel.FuelCapacity == null)
                ViewModel.FuelCapacity = new ObservableRangeCollection<StatusChartValue>();
            if (ViewModel.EnergyCapacity == null)
                ViewModel.EnergyCapacity = new ObservableRangeCollection<StatusChartValue>();
            if (ViewModel.WarmUp == null) ViewModel.WarmUp = new ObservableRangeCollection<StatusChartValue>();
            if (ViewModel.NumberOfStartUpInLastMonth == null)
                ViewModel.NumberOfStartUpInLastMonth = new ObservableRangeCollection<StatusChartValue>();
            if (ViewModel.AverageFuelConsumption == null)
                ViewModel.AverageFuelConsumption = new ObservableRangeCollection<StatusChartValue>();

            // With no trips, the null-conditional passes null instead of throwing.
            ViewModel.FuelCapacity.SetCharValueInCollection(ViewModel.Vehicle.Trips.LastOrDefault()?.FuelLevelEnd);
            ViewModel.FuelCapacity.Format = " {}%";
            ViewModel.EnergyCapacity.SetCharValueInCollection(GetElectricalSystemCapacity());
            ViewModel.EnergyCapacity.Format = " {}%";
            ViewModel.WarmUp.SetCharValueInCollection(ViewModel.Vehicle.Trips.LastOrDefault()?.YieldPercentage);
            ViewModel.WarmUp.Format = " {}%";
            ViewModel.NumberOfStartUpInLastMonth.SetCharValueInCollection(GetLastMonthStartUpNumber());

            if (ViewModel.Vehicle?.YieldHistory != null)
            {
                // FirstOrDefault on an empty history gives a default pair whose Value is null, so
                // the average is skipped.
                var enumerableYield = ViewModel.Vehicle.YieldHistory.FirstOrDefault().Value;
                if (enumerableYield != null)
                {
                    // The int cast truncates, so an average of 7.8 shows as 7.
                    ViewModel.AverageFuelConsumption.SetCharValueInCollection(
                        (int) enumerableYield.Average(c => c.X));
                }
            }

            ViewModel.AverageFuelConsumption.Format = " {}l";
            OnPropertyChange(nameof(FuelCapacityCollection));
            OnPropertyChange(nameof(EnergyCapacityCollection));
            OnPropertyChange(nameof(WarmUpCollection));
            OnPropertyChange(nameof(NumberOfStartUpInLastMonthCollection));
            OnPropertyChange(nameof(AverageFuelConsumptionCollection));
        }

        /// <summary>
        /// This stays true until the first update sets it from the failure count.
        /// </summary>
        public bool HasFailures { get; set; } = true;
        public bool ShowFailures { get; set; } 

        private double GetElectricalSystemCapacity()
        {
            // Divides the natural charging duration by the limit time, so 30 minutes over 60 gives
            // 0.5, which is returned as 50.
            var resultConverter =
                (double) new Tuple<TimeSpan, TimeSpan>(LastSystemDurationNaturalCharging,
                    NaturalLimitTime).MultiConvert(@"{0} / {1}");
            return resultConverter * 100;
        }

        private int GetLastMonthStartUpNumber()
        {
            int result = 0;
            var currentDate = DateTime.Now;
            // On 15 March this gives 1 February, and the last day becomes 28 or 29 February. In
            // January, AddMonths moves back into December of the previous year.
            var firstOfLastMonth = new DateTime(currentDate.Year, currentDate.Month, 1).AddMonths(-1);
            var lastOfLastMonth = firstOfLastMonth.AddMonths(1).AddDays(-1);
            if (ViewModel.Vehicle?.MonthlyTrips != null)
                ViewModel.Vehicle.MonthlyTrips.Foreach(trip =>
                {
                    // Each end date must be an ISO local date-time, because reading Value on a
                    // failed parse throws.
                    var tripEnd = LocalDateTimePattern.GeneralIso.Parse(trip.EndDate).Value.ToDateTimeUnspecified();
                    // Only the date parts are compared, and both ends of the range are included,
                    // so trips on the last day of the month are counted.
                    if (tripEnd.Date >= firstOfLastMonth && tripEnd.Date <= lastOfLastMonth)
                    {
                        result += trip.TripCount;
                    }
                });
            return result;
        }
    }
}
