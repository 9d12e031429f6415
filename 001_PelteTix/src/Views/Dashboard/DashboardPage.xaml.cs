/*
 * Hosts the dashboard widgets in WidgetContainer and passes navigation and application lifecycle
 * events on to them. The page refreshes every child widget at the same time on each appearance, on
 * each heartbeat while the page is visible, and on pull-to-refresh. _visible decides whether
 * heartbeats do anything. _first marks the first appearance: that refresh is given true, and
 * ViewModel.Init runs after it.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using PelteTix.Converters;
using PelteTix.Helpers;
using PelteTix.I18N.Resources;
using PelteTix.Interfaces;
using PelteTix.Models;
using PelteTix.Services;
using PelteTix.Services.Analytics;
using PelteTix.Views.Dashboard.Widgets;
using Syncfusion.SfPullToRefresh.XForms;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace PelteTix.Views.Dashboard
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DashboardPage : Controls.CustomPage, IApplicationLifecycleAware, IHeartbeatAware
    {
        /// <summary>
        /// This is set to true only after the refresh in OnAppearing has finished, and set to false
        /// in OnDisappearing, so heartbeats are ignored while the page is hidden or still loading.
        /// </summary>
        private bool _visible;
        private bool _first;

        public DashboardPage()
        {
            _first = true;

            InitializeComponent();

            // The widget is shown only when the tenant flag is on and the current service offers
            // assistance. A null current service counts as false.
            ECallWidget.IsVisible = Tenant.UIECallDashboardWidget && ( Settings.Current.CurrentService?.AssistanceService ?? false );

            // Alerte ma voiture
            if ( Settings.Current.CurrentUserIsOwner && Tenant.UIAlertConfigurationInDashboardToolbar )
            {
                ToolbarItems.Add( new ToolbarItem
                {
                    IconImageSource = "ic_my_car_alert_edit",
                    Order = ToolbarItemOrder.Primary,
                    Priority = 0,
                    Command = new Command( () => MessagingService.Current.SendMessage( MessageKey.MyCarAlertConfiguration, "" ) )
                } );
            }
        }

        public async void OnHeartbeat()
        {
            if ( _visible )
            {
                await Refresh( false );
            }
        }

        public override void WillAppear()
        {
            base.WillAppear();

            WidgetContainer.Children.PropagateWillAppear();
        }

        public override void HasDisappear()
        {
            base.HasDisappear();

            WidgetContainer.Children.PropagateHasDisappear();
        }

        #region Override

        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            _visible = false;

            WidgetContainer.Children.PropagateOnDisappearing();
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();

            // On the first appearance this passes true, so each widget gets Refresh(true) once.
            // Later appearances pass false.
            await Refresh( _first );

            _visible = true;

            if ( _first )
            {
                _first = false;

                ViewModel.Init();
            }


            WidgetContainer.Children.PropagateOnAppearing();

        }

        #endregion

        public void OnSleep() => WidgetContainer.Children.PropagateOnSleep();

        public void OnResume() => WidgetContainer.Children.PropagateOnResume();
        
        #region Utils

        /// <summary>
        /// Each child's Refresh is started before any is awaited, so the widgets load in parallel,
        /// and the returned task completes when all of them have finished.
        /// </summary>
        private async Task Refresh( bool visible ) => await Task.WhenAll( WidgetContainer.Children.Select( child => ( child as Widget )?.Refresh( visible ) ).ToList() );

        #endregion
        #region Events

        private async void SfPullToRefresh_OnRefreshing( object sender, EventArgs e )
        {
            var refresh = ( SfPullToRefresh )sender;

            // The spinner stays on until every widget's refresh has completed, then it is cleared.
            refresh.IsRefreshing = true;

            await Refresh( false );

            refresh.IsRefreshing = false;
        }

        #endregion

    }
}
