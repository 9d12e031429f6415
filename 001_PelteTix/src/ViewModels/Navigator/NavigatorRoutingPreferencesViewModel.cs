/*
 * Shows the car routing preferences as a list of switches and writes the choice back to Settings
 * when the page is cancelled. Each row comes from MapsHelper.CarRoutingPreferences. A switch is on
 * when its flag is absent from the stored RoutingOptions, so the stored value holds the options
 * that are switched off. Init supplies a callback that runs after the new value is saved.
 */
using System;
using System.Collections.ObjectModel;
using PelteTix.Commands;
using PelteTix.Helpers;
using PelteTix.Interfaces;
using PelteTix.Mvvm;
using PelteTix.Services;
using Xamarin.Forms.HereMaps;

namespace PelteTix.ViewModels.Navigator
{
    public class NavigatorRoutingPreferencesViewModel : BaseViewModel, ICancelablePage
    {
        private Action _callback;

        #region Commands

        public DelegateCommand CancelCommand { get; }

        #endregion

        #region Constructors
        public NavigatorRoutingPreferencesViewModel() : base(Services.Analytics.PageName.NavigatorFavorites)
        {
            // Cancel doubles as the save action, because Done is passed as the cancel callback.
            CancelCommand = CreateCancelCommand(callback: Done);
            LoadOptions();
        }

        public void Init(Action callBack)
        {
            _callback = callBack;
        }

        #endregion

        #region Properties

        public ObservableCollection<RouteOptionModel> RouterOptionsList { get; } =
            new ObservableCollection<RouteOptionModel>();


        #endregion

        #region Private methods

        private void LoadOptions()
        {
            var options = Services.Settings.Current.RoutingOptions;
            foreach ((RoutingOption option, var iconKey, var name) 
                in MapsHelper.CarRoutingPreferences)
            {
                // On is the inverse of the stored flag, so a flag that is set shows as a
                // switched-off row.
                RouterOptionsList.Add(new RouteOptionModel()
                {
                    Option = option,
                    Name = name,
                    Icon = iconKey,
                    On = !options.HasFlag(option)
                });
            }
        }

        private void Done()
        {
            // Starts with no flags and ORs in each switched-off option. For example, with two rows
            // where the first is off and the second is on, the saved value holds only the first
            // option's flag.
            var options = default(RoutingOption);
            foreach (var route in RouterOptionsList)
            {
                if (!route.On)
                {
                    options |= route.Option;
                }
            }

            Services.Settings.Current.RoutingOptions = options;
            _callback?.Invoke();
        }

        #endregion

        #region Inner classes

        public class RouteOptionModel : BindableBase
        {
            public RoutingOption Option { get; set; }
            public string Name { get; set; }
            public string Icon { get; set; }
            /// <summary>
            /// A plain auto property with no change notification; Done reads it when the page
            /// closes.
            /// </summary>
            public bool On { get; set; }
        }

        #endregion
    }
}
