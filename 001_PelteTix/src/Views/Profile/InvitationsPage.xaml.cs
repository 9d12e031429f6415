/*
 * Code-behind for a page that lists invitations in a Syncfusion list view. A swipe records which
 * invitation it exposed. The delete button runs the view model's delete command on that item, then
 * closes the swipe. Pull-to-refresh reloads the view model's data while the refresh indicator
 * shows.
 */
using System;
using System.Diagnostics;
using PelteTix.Controls;
using PelteTix.Models;
using Syncfusion.ListView.XForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelteTix.Views.Profile
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class InvitationsPage : FakeModalPage
    {
        private InvitationModel _swipedItem;

        public InvitationsPage()
        {
            InitializeComponent();
        }

        private void ListView_SwipeStarted(object sender, Syncfusion.ListView.XForms.SwipeStartedEventArgs e)
        {
            // Cleared when a swipe starts, so a delete tap during a new swipe cannot act on the
            // previously swiped item.
            _swipedItem = null;
        }

        private void ListView_SwipeEnded(object sender, Syncfusion.ListView.XForms.SwipeEndedEventArgs e)
        {
            _swipedItem = e.ItemData as InvitationModel;
        }

        private void ButtonDeleteInvitation_OnClicked(object sender, EventArgs e)
        {
            try
            {
                if (_swipedItem != null)
                {
                    if (ViewModel.DeleteInvitationCommand.CanExecute(_swipedItem))
                    {
                        ViewModel.DeleteInvitationCommand.Execute(_swipedItem);
                    }

                    // Closes the swipe even when CanExecute refuses the item.
                    InvitationsList.ResetSwipe(false);
                }
            }
            catch (Exception)
            {
                Debugger.Break();
            }
        }

        #region Refresh

        private async void SfPullToRefresh_OnRefreshing(object sender, EventArgs e)
        {
            var refresh = sender as Syncfusion.SfPullToRefresh.XForms.SfPullToRefresh;

            refresh.IsRefreshing = true;
            // The indicator stays on until LoadData completes.
            await ViewModel.LoadData();
            refresh.IsRefreshing = false;
        }

        #endregion
    }


}
