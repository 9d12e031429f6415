/*
 * Code-behind for a page listing past failures, with a filter, pull-to-refresh and a pair of date
 * entries. The toolbar is rebuilt whenever the view model's IsFilterVisible or the list's IsEmpty
 * changes, so the filter button appears only while the filter is hidden and the list has items.
 */
using System;
using System.ComponentModel;
using PelteTix.ViewModels.MyCar;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelteTix.Views.MyCar
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FailuresHistoricPage : PelteTix.Controls.FakeModalPage
    {
        /// <summary>
        /// One button instance is kept and re-added, so its command binding survives toolbar
        /// rebuilds.
        /// </summary>
        private readonly ToolbarItem _filterButton = new ToolbarItem { AutomationId = "enable_filter_button", IconImageSource = "ic_toolbar_filter", Order = ToolbarItemOrder.Primary };

        public FailuresHistoricPage()
        {
            InitializeComponent();
            _filterButton.Command = ViewModel.EnableFilterCommand;

            this.ViewModel.PropertyChanged += (sender, args) =>
            {
                if (args.PropertyName == "IsFilterVisible")
                {
                    UpdateToolbar();
                }
            };

            this.ViewModel.FailuresHistoricList.PropertyChanged += (sender, args) =>
            {
                if (args.PropertyName == "IsEmpty")
                {
                    UpdateToolbar();
                }
            };

            // Sets the toolbar for the initial state, before any change event fires.
            UpdateToolbar();
        }

        private void ViewModel_OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName != nameof(ViewModel.IsBusy))
            {
                return;
            }

            // Resetting to false first means a true value is always applied as a change from
            // false.
            FailureListView.IsBusy = false;
            FailureListView.IsBusy = ViewModel.IsBusy;
        }
        
        private void UpdateToolbar()
        {
            if (!ViewModel.IsFilterVisible && !ViewModel.FailuresHistoricList.IsEmpty)
            {
                ToolbarItems.Add(_filterButton);
            }
            else
            {
                // This removes every toolbar item, not only the filter button.
                ToolbarItems.Clear();
            }
        }

        private async void SfPullToRefresh_OnRefreshing(object sender, EventArgs e)
        {
            ((Syncfusion.SfPullToRefresh.XForms.SfPullToRefresh)sender).IsRefreshing = true;
            // The spinner stays visible until the reload finishes.
            await ViewModel.ReloadFailures();
            ((Syncfusion.SfPullToRefresh.XForms.SfPullToRefresh)sender).IsRefreshing = false;
        }

		/// <summary>
		/// Each date entry revalidates the other: a StartDateValidationState change checks
		/// EndDateEntry, and any other validator name checks StartDateEntry.
		/// </summary>
		private void OnUpdateValidation(object sender, string validatorName)
		{
			if (validatorName == nameof(ViewModel.StartDateValidationState))
			{
				EndDateEntry.Validate();
			}
			else
			{
				StartDateEntry.Validate();
			}
		}
	}
}
