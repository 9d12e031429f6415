/*
 * Code-behind for a page listing places: swiping a row exposes a delete button, tapping a row runs
 * the edit command, and pull-to-refresh reloads data. The swipe handlers store the swiped
 * PlaceModel in one field, which the delete handler reads. Delete therefore acts only after a
 * swipe has ended on a PlaceModel. Both commands are checked with CanExecute before they run.
 */
using System;
using Syncfusion.ListView.XForms;
using PelteTix.Models;
using Syncfusion.SfPullToRefresh.XForms;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ItemTappedEventArgs = Syncfusion.ListView.XForms.ItemTappedEventArgs;
using SwipeStartedEventArgs = Syncfusion.ListView.XForms.SwipeStartedEventArgs;
using SwipeEndedEventArgs = Syncfusion.ListView.XForms.SwipeEndedEventArgs;

namespace PelteTix.Views.MyCar
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PlacesPage : Controls.FakeModalPage
    {
        /// <summary>
        /// Set when a swipe ends on a PlaceModel and cleared when the next swipe starts, so a
        /// delete click during a swipe does nothing.
        /// </summary>
        private PlaceModel _swipedItem;

        public PlacesPage()
        {
            InitializeComponent();
        }

        private void ListView_SwipeStarted(object sender, SwipeStartedEventArgs e)
        {
            _swipedItem = null;
        }

        private void ListView_SwipeEnded(object sender, SwipeEndedEventArgs e)
        {
            _swipedItem = e.ItemData as PlaceModel;
        }

        private void ButtonDeletePlace_OnClicked(object sender, EventArgs e)
        {
            try
            {
                if (_swipedItem != null)
                {
                    if (ViewModel.DeletePlaceCommand.CanExecute(_swipedItem))
                    {
                        ViewModel.DeletePlaceCommand.Execute(_swipedItem);
                    }

                    // Closes the swipe even when the command declines the item, so the button does
                    // not stay exposed.
                    PlacesList.ResetSwipe(false);
                }
            }
            catch (Exception)
            {
                // Any exception from the command is swallowed here, and execution pauses when a
                // debugger is attached.
                System.Diagnostics.Debugger.Break();
            }
        }

        private async void SfPullToRefresh_OnRefreshing(object sender, EventArgs e)
        {
            ((SfPullToRefresh)sender).IsRefreshing = true;

            // The refresh indicator stays shown for as long as LoadData is awaited.
            await ViewModel.LoadData();

            ((SfPullToRefresh)sender).IsRefreshing = false;
        }

        private void PlacesList_OnItemTapped(object sender, ItemTappedEventArgs e)
        {
            // Only data rows act; other item types, such as group headers, are ignored.
            if (e.ItemType == ItemType.Record)
            {
                if (e.ItemData is PlaceModel placeModel)
                {
                    if (ViewModel.EditPlaceCommand.CanExecute(placeModel))
                    {
                        ViewModel.EditPlaceCommand.Execute(placeModel);
                    }
                }
            }
        }
    }
}
