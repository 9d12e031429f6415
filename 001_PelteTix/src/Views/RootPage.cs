/*
 * Builds the app's bottom tab bar from five pages created by reflection and opens it on the
 * dashboard tab. When the selection changes, the outgoing page and its binding context are told
 * they were deselected, and the incoming ones that they were selected. Every tab's icon name is
 * then rebuilt from its position, selected state and badge flag. Heartbeats and sleep/resume
 * events are passed to every child. The positioning manager starts when the page appears or the
 * app resumes, and stops on disappear or sleep.
 */
using PelteTix.Controls;
using PelteTix.Helpers;
using PelteTix.Interfaces;
using PelteTix.Services;
using PelteTix.Views.Dashboard;
using PelteTix.Views.Location;
using PelteTix.Views.Marketing;
using PelteTix.Views.MyCar;
using PelteTix.Views.Profile;
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.HereMaps;

namespace PelteTix.Views
{
    public class RootPage : CustomBottomTabbedPage, IHeartbeatAware, IApplicationLifecycleAware
    {
        /// <summary>
        /// Indexed by tab position, so this order must match the type array given to CreatePages; a
        /// page past the end of this array would make UpdateIcon throw.
        /// </summary>
        private static readonly string[] PageBaseIconsNames = { "img_bottom_bar_car", "img_bottom_bar_location", "img_bottom_bar_home", "img_bottom_bar_promotions", "img_bottom_bar_profile" };

        /// <summary>
        /// Attached so each child page can carry its own flag; PageOnPropertyChanged watches for it
        /// by the name "BadgeEnabled" to redraw that page's icon.
        /// </summary>
        public static readonly BindableProperty BadgeEnabledProperty =
            BindableProperty.CreateAttached("BadgeEnabled", typeof(bool), typeof(Page), false);

        public RootPage()
        {
            // The order of this array fixes each tab's index, which SelectTab and the icon names
            // both rely on.
            CreatePages(new[] { typeof(MyCarPage), typeof(LocationPage), typeof(DashboardPage), typeof(PromotionsPage), typeof(ProfilePage) });
            NavigationPage.SetBackButtonTitle(this, string.Empty);
            SelectTab(RootPageTabs.Dashboard);
        }

        public static bool GetBadgeEnabled(BindableObject page)
        {
            return (bool)page.GetValue(BadgeEnabledProperty);
        }

        public static void SetBadgeEnabled(BindableObject page, bool value)
        {
            page.SetValue(BadgeEnabledProperty, value);
        }

        public void SelectTab(RootPageTabs tab)
        {
            // Casts the enum straight to a child index, so RootPageTabs values must equal tab
            // positions.
            CurrentPage = Children[(int)tab];
        }

        public int CurrentTab
        {
            get
            {
                // Yields -1 if CurrentPage is not one of the children.
                return Children.IndexOf(CurrentPage);
            }
        }

        protected override void OnCurrentPageChanged()
        {
            base.OnCurrentPageChanged();

            // All icons are rebuilt because both the old and the new tab change their "_on"/"_off"
            // suffix.
            UpdateIcons();
            (CurrentPage as ITabBarNavigationAware)?.OnSelectedAsCurrentTab();
            (CurrentPage.BindingContext as ITabBarNavigationAware)?.OnSelectedAsCurrentTab();
        }

        protected override void OnPropertyChanging(string propertyName = null)
        {
            // Runs before the assignment, so CurrentPage is still the outgoing tab; it may be null
            // on the first selection, hence the null-conditional on BindingContext.
            if (propertyName == nameof(CurrentPage))
            {
                (CurrentPage as ITabBarNavigationAware)?.OnDeselectedAsCurrentTab();
                (CurrentPage?.BindingContext as ITabBarNavigationAware)?.OnDeselectedAsCurrentTab();
            }

            base.OnPropertyChanging(propertyName);
        }

        public void OnHeartbeat()
        {
            foreach (var page in Children)
            {
                (page as IHeartbeatAware)?.OnHeartbeat();
                (page.BindingContext as IHeartbeatAware)?.OnHeartbeat();
            }
        }

        private static void StopPositioningManager()
        {
            // Calls Stop while the manager reports active, giving up after 10 tries.
            for (var i = 0; MapServices.PositioningManager.IsActive && i < 10; i++)
            {
                MapServices.PositioningManager.Stop();
            }
        }

        private void CreatePages(IEnumerable<Type> pages)
        {
            var pageIndex = 0;
            foreach (var type in pages)
            {
                var page = (Page)Activator.CreateInstance(type);
                UpdateIcon(page, pageIndex++);
                // Lets the root follow each child's title and badge changes.
                page.PropertyChanged += PageOnPropertyChanged;
                Children.Add(page);
            }
        }

        public override void WillAppear()
        {
            base.WillAppear();
            MapServices.PositioningManager.Start();
            HeartbeatService.Current.StartHeartbeat();
        }

        public override void HasDisappear()
        {
            base.HasDisappear();
            StopPositioningManager();
        }

        public void OnSleep()
        {
            ApplicationLifecycleHelper.PropagateOnSleep(Children);
            StopPositioningManager();
        }

        public void OnResume()
        {
            ApplicationLifecycleHelper.PropagateOnResume(Children);
            MapServices.PositioningManager.Start();
        }

        protected override bool OnBackButtonPressed()
        {
            // Back on the root sends the app to the background; returning true suppresses the
            // default handling.
            PlatformSpecific.Current.SendToBackground();
            return true;
        }

        private void PageOnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(Title):
                    // The root takes the title of whichever child raised the change.
                    Title = ((Page)sender).Title;
                    break;
                case "BadgeEnabled":
                    UpdateIcon((Page)sender, Children.IndexOf((Page)sender));
                    break;
            }
        }

        private void UpdateIcons()
        {
            var pageIndex = 0;
            foreach (var page in Children)
            {
                UpdateIcon(page, pageIndex++);
            }
        }

        private void UpdateIcon(Page page, int i)
        {
            // Example: index 2, selected and badged gives "img_bottom_bar_home_on_badge".
            var iconName = PageBaseIconsNames[i];

            // Pages are matched by Id, and a null CurrentPage gives every tab the "_off" form.
            if (page.Id == CurrentPage?.Id)
            {
                Title = page.Title;

                iconName += "_on";
            }
            else
            {
                iconName += "_off";
            }

            if (GetBadgeEnabled(page))
            {
                iconName += "_badge";
            }

            page.IconImageSource = iconName;
        }
    }
}
