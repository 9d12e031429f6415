using System;
using System.Threading.Tasks;
using PelteTix.Commands;
using PelteTix.Mvvm;
using PelteTix.Services.Analytics;
using PelteTix.Views;
using Xamarin.Forms;

namespace PelteTix.ViewModels
{
    /// <summary>
    /// Base of the page models: busy state, the app's navigation, analytics of the page and its
    /// buttons, and the usual push and cancel commands (disabled while busy).
    /// </summary>
    public abstract class BaseViewModel : BindableBase
    {
        private bool _isBusy;

        protected BaseViewModel()
        {
        }

        /// <summary>Logs the page view under pageName.</summary>
        protected BaseViewModel(PageName pageName)
        {
            AnalyticsPageName = pageName;
            Analytics.LogPage(pageName);
        }

        public PageName AnalyticsPageName { get; protected set; }

        public bool IsBusy
        {
            get => _isBusy;
            set
            {
                if (SetProperty(ref _isBusy, value))
                    RaisePropertyChanged(nameof(IsNotBusy));
            }
        }

        public bool IsNotBusy => !IsBusy;

        protected static INavigation Navigation => App.Navigation;

        protected static Page MainPage => Application.Current.MainPage;

        public void AnalyticsLogButtonClick(ButtonLabel buttonLabel) => Analytics.LogButtonClick(AnalyticsPageName, buttonLabel);

        protected static void SelectTab(RootPageTabs tab) => App.SelectTab(tab);

        /// <summary>
        /// Pushes a new pageType built with the parameters' values as constructor arguments.
        /// beforePush runs first (busy) and a false answer cancels the push; pushed gets the page
        /// once shown. canExecute adds to not busy and is asked again on any property change.
        /// </summary>
        protected DelegateCommand CreatePushPageCommand(Type pageType, ButtonLabel? buttonLabel = null, Func<object[]> parameters = null,
            Action<Page> pushed = null, Func<Task<bool>> beforePush = null, Func<bool> canExecute = null) =>
            Observe(new DelegateCommand(async () =>
            {
                var page = await PushPageAsync(pageType, buttonLabel, async () =>
                    beforePush == null || await beforePush() ? (true, parameters?.Invoke()) : (false, null));
                if (page != null)
                    pushed?.Invoke(page);
            }), canExecute);

        /// <summary>load runs first (busy); the page is pushed only when it succeeds, with its data made into arguments.</summary>
        protected DelegateCommand CreatePushPageCommand(Type pageType, ButtonLabel? buttonLabel, Func<object[], object[]> parameters,
            Func<Task<(bool, object[])>> load) =>
            Observe(new DelegateCommand(async () => await PushPageAsync(pageType, buttonLabel, async () =>
            {
                var (loaded, data) = await load();
                return (loaded, loaded ? parameters(data) : null);
            })), null);

        /// <summary>The command's parameter is made into the page's constructor arguments.</summary>
        protected DelegateCommand<T> CreatePushPageCommand<T>(Type pageType, ButtonLabel? buttonLabel, Func<T, object[]> parameters) =>
            new DelegateCommand<T>(async item => await PushPageAsync(pageType, buttonLabel, () => Task.FromResult((true, parameters(item)))))
                .ObservesCanExecute(() => IsNotBusy);

        /// <summary>
        /// Leaves the page: callback runs first, canCancel may keep the page; isModal pops the modal
        /// instead of the navigation stack.
        /// </summary>
        protected DelegateCommand CreateCancelCommand(ButtonLabel? buttonLabel = null, Action callback = null,
            Func<Task<bool>> canCancel = null, bool isModal = false) =>
            new DelegateCommand(async () =>
            {
                if (buttonLabel != null)
                    AnalyticsLogButtonClick(buttonLabel.Value);
                if (canCancel != null && !await canCancel())
                    return;
                callback?.Invoke();
                if (isModal)
                    await Navigation.PopModalAsync();
                else
                    await Navigation.PopAsync();
            }).ObservesCanExecute(() => IsNotBusy);

        private DelegateCommand Observe(DelegateCommand command, Func<bool> canExecute)
        {
            if (canExecute == null)
                return command.ObservesCanExecute(() => IsNotBusy);
            PropertyChanged += (s, e) => command.RaiseCanExecuteChanged();
            return command.ObservesCanExecute(() => IsNotBusy && canExecute());
        }

        private async Task<Page> PushPageAsync(Type pageType, ButtonLabel? buttonLabel, Func<Task<(bool push, object[] args)>> prepare)
        {
            IsBusy = true;
            try
            {
                if (buttonLabel != null)
                    AnalyticsLogButtonClick(buttonLabel.Value);
                var (push, args) = await prepare();
                if (!push)
                    return null;
                var page = (Page)Activator.CreateInstance(pageType, args ?? Array.Empty<object>());
                await Navigation.PushAsync(page);
                return page;
            }
            finally
            {
                IsBusy = false;
            }
        }
    }
}
