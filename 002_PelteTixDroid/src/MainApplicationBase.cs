/*
 * Provides an Android Application base that, on creation, initializes Xamarin.Essentials,
 * MsAppCenter and Settings, and on memory trim clears the image memory cache and forces a full
 * garbage collection. Its virtual analytics factories return empty results, so subclasses supply
 * the real events and user properties.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Runtime;
using PelteTix.Droid.Helpers;
using PelteTix.Services;
using PelteTix.Services.Analytics;
using PelteTix.Shared;
using Platform = Xamarin.Essentials.Platform;

namespace PelteTix.Droid
{
    public class MainApplicationBase : Application
    {
        #region Lifecycle

        /// <summary>
        /// Lets the runtime create the managed wrapper for the Java-side application object.
        /// </summary>
        protected MainApplicationBase(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        /// <summary>
        /// Implement this method to create an event for page navigation
        /// </summary>
        public virtual (string eventName, AnalyticsEventParameters eventParams) CreatePageEvent(PageName pageName)
        {
            // By default, produces no event name and no parameters.
            return (null, null);
        }

        /// <summary>
        /// Implement this method to create an event for button click
        /// </summary>
        public virtual (string eventName, AnalyticsEventParameters eventParams) CreateButtonClickEvent(PageName pageName, ButtonLabel buttonLabel)
        {
            return (null, null);
        }

        /// <summary>
        /// Implement this method to create user properties
        /// </summary>
        public virtual IDictionary<string, string> CreateUserProperties(string userId = null, string cellNumber = null, bool notificationsEnabled = false, string instanceId = null)
        {
            // By default, no user properties are created.
            return null;
        }

        public override void OnCreate()
        {
            base.OnCreate();

            // for Xamarin.Essentials
            Platform.Init(this);

            MsAppCenter.Init();
            // Settings is initialized after Essentials and MsAppCenter, using this package's
            // application id.
            Settings.Init(PlatformSpecific.ApplicationId(), false);
        }
        #endregion

        #region Methods
        public override void OnTrimMemory(TrimMemory level)
        {
            // Any exception from cache invalidation or collection is swallowed, so the base trim
            // handler still runs.
            try
            {
                FFImageLoading.ImageService.Instance.InvalidateMemoryCache();
                System.GC.Collect(System.GC.MaxGeneration, System.GCCollectionMode.Forced);
            }
            catch
            {
                // ignored
            }
            base.OnTrimMemory(level);
        }

        #endregion
    }
}
