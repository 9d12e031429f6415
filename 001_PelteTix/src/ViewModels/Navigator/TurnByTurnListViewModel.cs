/*
 * Shows the remaining maneuvers of an active route. Init fills the list from the route, starting
 * after the navigation manager's current maneuver. While the page is visible, maneuver events trim
 * passed maneuvers from the front, and a change to Idle pops the page. The close command asks for
 * confirmation unless guidance is idle, pops the page, then runs the callback given to Init.
 * Handlers are attached in OnAppearing and detached in OnDisappearing, so the two must be called
 * in pairs.
 */
using System;
using System.Linq.Expressions;
using PelteTix.Services.Analytics;
using PelteTix.Extensions;
using PelteTix.Commands;
using PelteTix.Helpers;
using PelteTix.I18N.Resources;
using PelteTix.Interfaces;
using PelteTix.Mvvm;
using Xamarin.Forms.HereMaps;

namespace PelteTix.ViewModels.Navigator
{
    public class TurnByTurnListViewModel : BaseViewModel, ICancelablePage, INavigationAware
    {
        private IRoute _route;
        private IManeuver _currentManeuver;
        private string _destination;
        /// <summary>
        /// Supplied by Init and invoked only after a confirmed close has popped the page.
        /// </summary>
        private Action _callback;
        public DelegateCommand CancelCommand { get; }
        public DelegateCommand CloseGuideCommand { get; }

        private readonly INavigationManager _navigationManager = MapServices.NavigationManager;
        public ObservableRangeCollection<IManeuver> Maneuvers { get; } = new ObservableRangeCollection<IManeuver>();


        public TurnByTurnListViewModel() : base(PageName.NavigatorTurnByTurnList)
        {
            CancelCommand = CreateCancelCommand(ButtonLabel.Back);
            CloseGuideCommand = new DelegateCommand(CloseGuideWithConfirmation).ObservesCanExecute(() => IsNotBusy);
        }

        public IManeuver CurrentManeuver
        {
            get => _currentManeuver;
            set => SetProperty(ref _currentManeuver, value);
        }

        public string Destination
        {
            get => _destination;
            set => SetProperty(ref _destination, value);
        }

        /// <summary>
        /// Without a current maneuver the list holds every route maneuver. Otherwise it holds only
        /// those after the one equal to the current maneuver in Coordinates, Action and Angle. For
        /// A, B, C, D with current B it becomes C, D, and if none matches it ends up empty.
        /// </summary>
        public void Init(IRoute route, string destination, Action callback)
        {
            _route = route;
            Destination = destination;
            _callback = callback;
            var maneuver = _navigationManager.CurrentManeuver;

            if (maneuver == null)
            {
                Maneuvers.ReplaceWith(_route.Maneuvers);
            }
            else
            {
                CurrentManeuver = maneuver;
                var maneuvers = new System.Collections.Generic.List<IManeuver>();
                var found = false;
                foreach (var nextManeuver in _route.Maneuvers)
                {
                    if (found)
                    {
                        maneuvers.Add(nextManeuver);
                    }
                    else if (_currentManeuver.Coordinates == nextManeuver.Coordinates &&
                        _currentManeuver.Action == nextManeuver.Action &&
                        _currentManeuver.Angle == nextManeuver.Angle)
                    {
                        found = true;
                    }
                }

                Maneuvers.ReplaceWith(maneuvers);
            }
        }

        /// <summary>
        /// Exceptions in this async void method are not returned to the caller. IsBusy stays set
        /// for the whole exchange, which keeps the running-state handler from popping the page a
        /// second time meanwhile.
        /// </summary>
        private async void CloseGuideWithConfirmation()
        {
            IsBusy = true;

            // When guidance is already Idle the question is skipped and the close proceeds.
            var confirm = _navigationManager.NavigationState == NavigationState.Idle || await AlertUtil.QuestionAsync(
                AppTexts.Navigator_Guide_Close_Guide_Confirmation_Title,
                AppTexts.Navigator_Guide_Close_Guide_Confirmation_Question);
            if (confirm)
            {
                AnalyticsLogButtonClick(ButtonLabel.NavigatorStopGuide);
                await Navigation.PopAsync();
                // The callback runs after the pop completes, and only on a confirmed close.
                _callback?.Invoke();
            }

            IsBusy = false;
        }

        /// <summary>
        /// If the new current maneuver differs from the stored one in Coordinates, Action or Angle,
        /// every listed maneuver up to and including the match is removed. For list C, D, E and new
        /// current D the list becomes E; if nothing matches, every item is removed.
        /// </summary>
        private void UpdateManeuvers()
        {
            var maneuver = _navigationManager.CurrentManeuver;
            if (maneuver != null && (_currentManeuver == null || _currentManeuver.Coordinates != maneuver.Coordinates ||
                    _currentManeuver.Action != maneuver.Action || _currentManeuver.Angle != maneuver.Angle))
            {
                CurrentManeuver = maneuver;
                var maneuvers = new System.Collections.Generic.List<IManeuver>();
                foreach (var nextManeuver in Maneuvers)
                {
                    maneuvers.Add(nextManeuver);
                    if (_currentManeuver.Coordinates == nextManeuver.Coordinates &&
                        _currentManeuver.Action == nextManeuver.Action &&
                        _currentManeuver.Angle == nextManeuver.Angle)
                    {
                        break;
                    }
                }

                Maneuvers.RemoveRange(maneuvers);
            }
        }

        private void NavigationManagerOnManeuverEvent(object sender, EventArgs e)
        {
            UpdateManeuvers();
        }

        private async void NavigationManagerOnRunningStateChange(object sender, EventArgs e)
        {
            // Skipped while a close is already in progress; IsBusy is held across the pop.
            if (!IsBusy && _navigationManager.NavigationState == NavigationState.Idle)
            {
                IsBusy = true;
                await Navigation.PopAsyncIfCurrent(this);
                IsBusy = false;
            }
        }

        public void WillAppear()
        {
        }

        public void HasDisappear()
        {
        }

        public void OnAppearing()
        {
            // Two OnAppearing calls without an OnDisappearing between them would attach each
            // handler twice.
            _navigationManager.ManeuverEvent += NavigationManagerOnManeuverEvent;
            _navigationManager.RunningStateChange += NavigationManagerOnRunningStateChange;
        }

        public void OnDisappearing()
        {
            _navigationManager.ManeuverEvent -= NavigationManagerOnManeuverEvent;
            _navigationManager.RunningStateChange -= NavigationManagerOnRunningStateChange;
        }
    }
}
