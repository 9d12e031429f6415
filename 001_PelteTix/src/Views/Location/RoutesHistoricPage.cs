/*
 * Code-behind for a page that lists past routes grouped by calendar day. Pull-to-refresh, loading
 * more rows when the last item scrolls into view, swipe-to-delete and tap-to-select are each
 * handed to the view model's commands. The filter toolbar button is re-evaluated whenever the
 * filter panel's visibility or the list's emptiness changes. A swipe stores its item in a field,
 * and the delete button later acts on that stored item.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using PelteTix.Commands;
using PelteTix.Controls;
using PelteTix.Converters;
using PelteTix.I18N.Resources;
using PelteTix.Models;
using PelteTix.ViewModels.Location;
using Syncfusion.DataSource;
using Syncfusion.DataSource.Extensions;
using Syncfusion.ListView.XForms;
using Syncfusion.SfPullToRefresh.XForms;
using Xamarin.Forms;
using ItemTappedEventArgs = Syncfusion.ListView.XForms.ItemTappedEventArgs;
using SwipeStartedEventArgs = Syncfusion.ListView.XForms.SwipeStartedEventArgs;
using SwipeEndedEventArgs = Syncfusion.ListView.XForms.SwipeEndedEventArgs;

namespace PelteTix.Views.Location
{
    [Xamarin.Forms.Xaml.XamlCompilation(Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
    public partial class RoutesHistoricPage : FakeModalPage
    {
        private readonly ToolbarItem _filterButton;
        /// <summary>
        /// Set when a swipe ends and read by the delete button; it is null between the start and
        /// the end of a swipe.
        /// </summary>
        private RouteModel _swipeItem;

        public RoutesHistoricPage()
        {
            _filterButton = new ToolbarItem { AutomationId = "enable_filter_button", IconImageSource = "ic_toolbar_filter", Order = ToolbarItemOrder.Primary };

            InitializeComponent();

            _filterButton.Command = ViewModel.EnableFilterCommand;

            ViewModel.PropertyChanged += (sender, args) =>
            {
                if (args.PropertyName == nameof(ViewModel.IsFilterVisible))
                {
                    UpdateToolbar();
                }
            };

            ViewModel.RoutesHistoricList.PropertyChanged += (sender, args) =>
            {
                if (args.PropertyName == nameof(ViewModel.RoutesHistoricList.IsEmpty))
                {
                    UpdateToolbar();
                }
            };

            UpdateToolbar();

            RoutesList.DataSource.GroupDescriptors.Add(new GroupDescriptor
            {
                PropertyName = "StartDate",
                KeySelector = route =>
                {
                    var date = ((RouteModel)route).StartDate;
                    // Drops the time of day, so routes starting at 08:15 and 21:40 on the same
                    // date share one group; RouteGroupComparer sets the order of the groups.
                    return new DateTime(date.Year, date.Month, date.Day);
                },
                Comparer = new RouteGroupComparer()
            });
        }

        private void UpdateToolbar()
        {
            // Clear removes every toolbar item, so the filter button is shown only while the
            // filter panel is hidden and the list has routes.
            if (ViewModel.IsFilterVisible || ViewModel.RoutesHistoricList.IsEmpty)
            {
                ToolbarItems.Clear();
            }
            else
            {
                ToolbarItems.Add(_filterButton);
            }
        }

        private async void SfPullToRefresh_OnRefreshing(object sender, EventArgs e)
        {
            // The page's activity indicator is switched off while the pull-to-refresh spinner
            // runs, and switched back on once ReloadRoutes has finished.
            ActivityIndicator = false;
            ((SfPullToRefresh)sender).IsRefreshing = true;

            await ViewModel.ReloadRoutes();

            ((SfPullToRefresh)sender).IsRefreshing = false;
            ActivityIndicator = true;
        }

        private void RoutesList_OnItemAppearing(object sender, ItemAppearingEventArgs e)
        {
            // More routes are requested only when the row appearing is the last one loaded so far
            // and the command allows it.
            if (ViewModel.LoadMoreCommand.CanExecute() && e.ItemData == ViewModel.RoutesHistoricList.LastOrDefault())
            {
                ViewModel.LoadMoreCommand.Execute();
            }

            if (e.ItemData is RouteModel route)
            {
                // Each route resolves its end address when its row appears, not when the list is
                // loaded.
                route.ResolveEndAddress();
            }
        }

        private void OnUpdateValidation(object sender, string validatorName)
        {
            // Changing one date revalidates the other: a start-date change revalidates the end
            // entry, and any other validator name revalidates the start entry.
            if (validatorName == nameof(ViewModel.StartDateValidationState))
            {
                EndDateEntry.Validate();
            }
            else
            {
                StartDateEntry.Validate();
            }
        }

        private void ListView_SwipeStarted(object sender, SwipeStartedEventArgs e)
        {
            // Cleared at the start of each swipe so that the delete button cannot act on the item
            // from an earlier swipe.
            _swipeItem = null;
        }

        private void ListView_SwipeEnded(object sender, SwipeEndedEventArgs e)
        {
            _swipeItem = e.ItemData as RouteModel;
        }

        private void ButtonDeleteRoute_OnClicked(object sender, EventArgs e)
        {
            try
            {
                if (_swipeItem != null)
                {
                    if (ViewModel.DeleteRouteCommand.CanExecute(_swipeItem))
                    {
                        ViewModel.DeleteRouteCommand.Execute(_swipeItem);
                    }

                    // The swipe is reset even when the delete command refuses the item.
                    RoutesList.ResetSwipe(false);
                }
            }
            catch (Exception)
            {
                // Any exception from the delete is caught here; it only breaks into the debugger
                // and is not reported further.
                Debugger.Break();
            }
        }

        private void RoutesList_OnItemTapped(object sender, ItemTappedEventArgs e)
        {
            // Taps on group headers are ignored; only record rows can select a route.
            if (e.ItemType == ItemType.Record)
            {
                var route = e.ItemData as RouteModel;

                if (route != null && ViewModel.SelectRouteCommand.CanExecute(route))
                {
                    ViewModel.SelectRouteCommand.Execute(route);
                }
            }
        }
    }
}
