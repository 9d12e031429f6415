/*
 * Edits the name and type of one navigator favorite, which can be a new favorite or an existing
 * one, and saves it through MapsHelper. Init must run before Submit, because Init supplies both
 * the favorite object that Submit writes into and the callback that runs after the page is popped.
 * Changes to Name, Type or IsBusy re-raise CanSubmit, so the submit button follows the form state.
 */
using System;
using PelteTix.Commands;
using PelteTix.Helpers;
using PelteTix.Models;
using PelteTix.Mvvm;
using PelteTix.Services.Analytics;
using System.ComponentModel;
using PelteTix.Interfaces;

namespace PelteTix.ViewModels.Navigator
{
    public class NavigatorEditFavoriteViewModel : BaseViewModel, ICancelablePage
    {
        private string _name;
        /// <summary>
        /// The cast of -1 is the "no type chosen" value: CanSubmit refuses it, and
        /// SetFavoriteTypeCommand maps a null parameter back to it.
        /// </summary>
        private NavigatorFavoriteType _type = (NavigatorFavoriteType) (-1);
        private bool _creating;
        private NavigatorFavoriteItem _favorite;
        private Action _callback;

        #region Commands

        public DelegateCommand CancelCommand { get; set; }
        public DelegateCommand SubmitCommand { get; }
        public DelegateCommand<NavigatorFavoriteType?> SetFavoriteTypeCommand { get; }

        #endregion

        #region Constructors

        public NavigatorEditFavoriteViewModel()
        {
            CancelCommand = CreateCancelCommand();
            SubmitCommand = new DelegateCommand(Submit).ObservesCanExecute(() => CanSubmit);
            // A null argument clears the selection by falling back to the "no type" value instead
            // of failing.
            SetFavoriteTypeCommand = new DelegateCommand<NavigatorFavoriteType?>(type => Type = type ?? (NavigatorFavoriteType) (-1))
                .ObservesCanExecute(() => IsNotBusy);
        }

        public void Init(NavigatorFavoriteItem favorite, Action callback)
        {
            _callback = callback;
            _favorite = favorite;
            // A favorite without a name is treated as new, so its fields stay empty for the user
            // to fill; otherwise they are prefilled from the favorite.
            Creating = favorite.Name == null;
            if (!Creating)
            {
                Name = favorite.Name;
                Type = favorite.Type;
            }
            // The analytics page name tells the add flow apart from the update flow.
            var pageName = Creating
                ? PageName.NavigatorAddFavoriteStep2
                : PageName.NavigatorUpdateFavorite;
            AnalyticsPageName = pageName;
            Services.Analytics.Analytics.LogPage(pageName);
        }

        #endregion

        #region Properties

        /// <summary>
        /// For example, Name "  " with a type chosen still gives false, because names made only of
        /// whitespace are rejected.
        /// </summary>
        public bool CanSubmit => !IsBusy && !string.IsNullOrWhiteSpace(_name) && _type != (NavigatorFavoriteType) (-1);

        public string Name
        {
            get => _name;
            set => SetProperty(ref _name, value);
        }

        public NavigatorFavoriteType Type
        {
            get => _type;
            set => SetProperty(ref _type, value);
        }

        public bool Creating
        {
            get => _creating;
            set => SetProperty(ref _creating, value);
        }

        #endregion

        #region Overrides

        /// <summary>
        /// CanSubmit is computed and has no setter to raise its own notification, so it is
        /// re-raised here whenever one of its inputs changes.
        /// </summary>
        protected override void OnPropertyChanged(PropertyChangedEventArgs args)
        {
            base.OnPropertyChanged(args);
            switch (args.PropertyName)
            {
                case nameof(IsBusy):
                case nameof(Type):
                case nameof(Name):
                    RaisePropertyChanged(nameof(CanSubmit));
                    break;
            }
        }

        #endregion
        
        #region "Button's" click events

        private async void Submit()
        {
            IsBusy = true;
            AnalyticsLogButtonClick(ButtonLabel.Submit);
            // This mutates the object passed to Init, so the caller's reference sees the new name
            // and type as well.
            _favorite.Name = Name;
            _favorite.Type = Type;
            MapsHelper.AddToFavorites(_favorite);
            await Navigation.PopAsync();
            // The callback runs only after the pop completes, so the caller acts once this page is
            // gone.
            _callback?.Invoke();
            IsBusy = false;
        }

        #endregion

    }
}
