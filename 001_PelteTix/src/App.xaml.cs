/*
 * Application root: it sets up translation and REST services, sends every modal push and pop and
 * every MainPage swap to NavigationHelper, and shows a LoadingPage first. The static Navigation
 * property finds the navigation that is active now, looking through master-detail pages and into a
 * modal NavigationPage on top. On start or resume it refreshes the connectivity flag, listens for
 * changes, passes resume to the pages and then raises Resume. Sleep undoes these steps in the same
 * order.
 */
using System;
using System.Linq;
using PelteTix.Helpers;
using PelteTix.I18N;
using PelteTix.Services;
using PelteTix.Views;
using Syncfusion.Licensing;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelteTix
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class App : Application
    {
        public static App Current => (App)Application.Current;
        public static bool Background { get; private set; }
        /// <summary>
        /// Uses the Detail's navigation for a MasterDetailPage and the page's own navigation
        /// otherwise. If the top modal is a NavigationPage, that modal's navigation is returned
        /// instead, so pushes happen inside the modal. Example: a NavigationPage root with a modal
        /// NavigationPage on top gives the modal's navigation.
        /// </summary>
        public static INavigation Navigation
        {
            get
            {
                INavigation navigation;
                switch (Current.MainPage)
                {
                    case MasterDetailPage masterDetailPage:
                        navigation = masterDetailPage.Detail.Navigation;
                        break;
                    case NavigationPage navigationPage:
                        navigation = navigationPage.Navigation;
                        break;
                    // With no MainPage this stops in an attached debugger and returns null, so
                    // callers must check for null, as PropagateLifecycle does.
                    case null:
                        System.Diagnostics.Debugger.Break();
                        return null;
                    default:
                        navigation = Current.MainPage.Navigation;
                        break;
                }

                var subModal = navigation.ModalStack.LastOrDefault();
                return subModal is NavigationPage subNavigation ? subNavigation.Navigation : navigation;
            }
        }

        /// <summary>
        /// Works only when MainPage is a NavigationPage whose first stacked page is a RootPage; in
        /// any other case it quietly does nothing.
        /// </summary>
        public static void SelectTab(RootPageTabs tab)
        {
            var rootPage = (Current.MainPage as NavigationPage)?.Navigation.NavigationStack.FirstOrDefault();
            if (rootPage is RootPage) ((RootPage)rootPage).SelectTab(tab);
        }

        public static int? CurrentTab
        {
            get
            {
                var rootPage = (Current.MainPage as NavigationPage)?.Navigation.NavigationStack.FirstOrDefault();
                // Null means the root is not a RootPage, not that no tab is selected.
                return rootPage is RootPage ? ((RootPage)rootPage).CurrentTab : (int?)null;
            }
        }

        public event EventHandler Sleep, Resume;

        public App()
        {
            Translator.Init();
            RestService.Init();
            SyncfusionLicenseProvider.RegisterLicense("YOUR-SYNCFUSION-LICENSE-KEY");
            ModalPopping += (sender, args) => NavigationHelper.PageWillBePopped(args.Modal);
            ModalPushing += (sender, args) => NavigationHelper.PageWillBePushed(args.Modal);
            // PropertyChanging runs while the old MainPage is still set, so the old page and its
            // modal stack get popped notices before they are replaced; PropertyChanged then
            // reports the new page as pushed.
            PropertyChanging += (sender, args) =>
            {
                if (args.PropertyName == nameof(MainPage) && MainPage != null)
                {
                    NavigationHelper.AllStackWillBePopped(Navigation.ModalStack);
                    NavigationHelper.PageWillBePopped(MainPage);
                }
            };

            PropertyChanged += (sender, args) =>
            {
                if (args.PropertyName == nameof(MainPage) && MainPage != null)
                {
                    NavigationHelper.PageWillBePushed(MainPage);
                }
            };

            InitializeComponent();

            // These handlers are attached before this assignment, so the LoadingPage also gets its
            // pushed notice.
            MainPage = new LoadingPage();
        }

        protected override void OnStart()
        {
            // First launch goes through the same setup as returning from the background.
            OnResume();
        }

        protected override void OnResume()
        {
            Background = false;
            Settings.Current.IsConnected = Connectivity.NetworkAccess == NetworkAccess.Internet;
            // Sleep removes this handler, so it is attached only once for each time the app is in
            // the foreground.
            Connectivity.ConnectivityChanged += ConnectivityChanged;
            PropagateLifecycle();

            Resume?.Invoke(this, null);
        }

        protected override void OnSleep()
        {
            Background = true;
            Connectivity.ConnectivityChanged -= ConnectivityChanged;
            PropagateLifecycle(true);
            Sleep?.Invoke(this, null);
        }

        static void ConnectivityChanged(object sender, ConnectivityChangedEventArgs e)
        {
            Settings.Current.IsConnected = Connectivity.NetworkAccess == NetworkAccess.Internet;
        }

        /// <summary>
        /// Notifies MainPage first, then each page in the navigation stack, then the modal stack of
        /// the navigation that Navigation returns.
        /// </summary>
        void PropagateLifecycle(bool isSleep = false)
        {
            if (MainPage != null)
            {
                if (isSleep)
                {
                    ApplicationLifecycleHelper.PropagateOnSleep(MainPage);
                } else
                {
                    ApplicationLifecycleHelper.PropagateOnResume(MainPage);
                }

                var navigation = Navigation;
                if (navigation != null)
                {
                    if (isSleep)
                    {
                        ApplicationLifecycleHelper.PropagateOnSleep(navigation.NavigationStack);
                        ApplicationLifecycleHelper.PropagateOnSleep(navigation.ModalStack);
                    }
                    else
                    {
                        ApplicationLifecycleHelper.PropagateOnResume(navigation.NavigationStack);
                        ApplicationLifecycleHelper.PropagateOnResume(navigation.ModalStack);
                    }
                }
            }
        }
    }
}
