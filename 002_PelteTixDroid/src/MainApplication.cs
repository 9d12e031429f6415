/*
 * This brand's application class fills the shared Tenant settings with fixed values at startup. It
 * also lets the PELTETIX_API_URL environment variable replace the API base URL, and points the
 * shared Analytics factories at SelvabexAnalytics. All of this happens before the base class's
 * OnCreate runs. The three analytics overrides only forward their arguments, so page, button and
 * user-property events take the Selvabex formats.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Android.App;
using Android.Runtime;
using PelteTix.Helpers;
using PelteTix.Services.Analytics;
using Selvabex.Shared;

namespace PelteTix.Droid
{
    /// <summary>This brand's application: its tenant configuration and analytics.</summary>
    [Application]
    public class MainApplication : MainApplicationBase
    {
        /// <summary>
        /// Xamarin.Android creates the application through this handle constructor, which only
        /// passes both arguments on to the base.
        /// </summary>
        public MainApplication(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        public override void OnCreate()
        {
            SetTenant();
            // This is an optional override. When the variable is unset or blank,
            // PelteTixApi.BaseUrl stays untouched. A value without a trailing slash gets one, so a
            // value ending in "v1" becomes "v1/", while one already ending in "/" is kept as it
            // is.
            var apiUrl = Environment.GetEnvironmentVariable("PELTETIX_API_URL");
            if (!string.IsNullOrWhiteSpace(apiUrl))
                PelteTixApi.BaseUrl = apiUrl.EndsWith("/") ? apiUrl : apiUrl + "/";
            // Both delegates are set here, ahead of base.OnCreate, so they are already in place
            // when the base class's own startup runs.
            Analytics.CreatePageEvent = CreatePageEvent;
            Analytics.CreateButtonClickEvent = CreateButtonClickEvent;
            base.OnCreate();
        }

        public override (string eventName, AnalyticsEventParameters eventParams) CreatePageEvent(PageName pageName) =>
            SelvabexAnalytics.CreatePageEvent(pageName);

        public override (string eventName, AnalyticsEventParameters eventParams) CreateButtonClickEvent(PageName pageName, ButtonLabel buttonLabel) =>
            SelvabexAnalytics.CreateButtonClickEvent(pageName, buttonLabel);

        public override IDictionary<string, string> CreateUserProperties(string userId = null, string cellNumber = null, bool notificationsEnabled = false, string instanceId = null) =>
            SelvabexAnalytics.CreateUserProperties(userId, cellNumber, notificationsEnabled, instanceId);

        private static void SetTenant()
        {
            PelteTixApi.EnterpriseKey = "PTX-ES-7F3A21";
            Tenant.DefaultLanguage = "en";
            Tenant.BrandName = "PelteTix";
            Tenant.ProductName = "PelteTix Connect";
            Tenant.ECallProductCommercialName = "PelteTix SOS";
            Tenant.WifiProductCommercialName = "PelteTix Wi-Fi";
            Tenant.TermsAndLegalUrl = "https://www.peltetix.example/legal";
            Tenant.TermsAndLegalUrlIsExternal = false;
            Tenant.InvitationsPolicyUrl = "https://www.peltetix.example/invitations";
            Tenant.InvitationsPolicyUrlIsExternal = false;
            Tenant.FaqUrl = "https://www.peltetix.example/faq";
            Tenant.FaqUrlIsExternal = true;
            Tenant.HelpVideoUrl = "https://www.peltetix.example/videos/help.mp4";
            Tenant.ObdConnectionHelpVideoUrl = "https://www.peltetix.example/videos/obd.mp4";
            Tenant.InternationalPhoneCode = "+34";
            Tenant.EmergencyPhoneNumber = "112";
            Tenant.SupportPhone = "900 100 200";
            Tenant.WifiDataUsagePercentageWarningFirstThreshold = 0.80; // fractions: DeviceWifiStatus compares used / size
            // With a 10 GB data plan, 8 GB used gives 0.80 and reaches the first warning, and 9.5
            // GB used gives 0.95 and reaches the second.
            Tenant.WifiDataUsagePercentageWarningSecondThreshold = 0.95;
            Tenant.FunnySeparator = " · ";
            Tenant.DefaultMapCenterLatitude = 40.4168;
            Tenant.DefaultMapCenterLongitude = -3.7038;
            Tenant.DefaultMapZoomRadius = 0.05;
            Tenant.RoutesOriented2North = false;
            Tenant.LastEventDisconnectTimeout = TimeSpan.FromMinutes(10);
            Tenant.CheckupsDays = 30;
            Tenant.CheckupsKilometers = 1000;
            Tenant.PromotionsImageCacheValidity = TimeSpan.FromDays(1);
            Tenant.NavigatorIconsCacheValidity = TimeSpan.FromDays(7);
            // For example, an image area 320 wide comes out 180 high, since 320 × 0.5625 = 180.
            Tenant.MarketingPromotionsImageRatio = 9.0 / 16.0; // height / width: the code multiplies the width by it
            Tenant.MarketingPromotionsLastDaysThreshold = TimeSpan.FromDays(3);
            Tenant.MarketingPromotionsMapRadius = 10;
            Tenant.QrScanTimeout = 60;
            // These are field length limits. PasswordFieldMaxLength (32) and
            // WifiPasswordFieldMaxLength (63) equal the upper bounds in the password and Wi-Fi
            // password patterns below, so changing one without the other makes them disagree.
            Tenant.FirstnameMaxLength = 50;
            Tenant.LastnameMaxLength = 50;
            // The registration phone pattern below allows at most 13 characters (a plus, three
            // digits and nine digits), which stays under this limit of 15.
            Tenant.PhoneMaxLength = 15;
            Tenant.EmailFieldMaxLength = 100;
            Tenant.PasswordFieldMaxLength = 32;
            Tenant.WifiPasswordFieldMaxLength = 63;
            Tenant.LicensePlateFieldMaxLength = 10;
            Tenant.PasswordRecoveryCodeLength = 6;
            Tenant.EmailValidationCodeLength = 6;
            Tenant.PhoneValidationCodeLength = 6;
            Tenant.ECallValidationCodeLength = 6;
            Tenant.DeviceCodeMaxLength = 40;
            Tenant.DeviceCodeMinLength = 3;
            Tenant.DeviceCodeSeparator = "-";
            Tenant.PromotionProtocol = "peltetix-promotion://";
            Tenant.ApplicationProtocol = "peltetix://";
            Tenant.UIDataKBMultiplier = 1024;
            Tenant.UIPrivacyMode = true;
            Tenant.UIBrandNameInLoadingPage = true;
            Tenant.UIProductNameInLoadingPage = false;
            Tenant.UIECallDashboardWidget = true;
            Tenant.UIAlertConfigurationAsWidget = false;
            Tenant.UIAlertConfigurationInToolbar = true;
            Tenant.UIAlertConfigurationInDashboardToolbar = true;
            Tenant.UISupportPage = true;
            Tenant.UIFullWifiInformation = true;
            Tenant.UIVti = true;
            Tenant.UIShowNonredeemablePromotions = false;
            Tenant.ValidEmailRegEx = new Regex(@"^[^@\s]+@[^@\s]+\.[^@\s]+$");
            // The password needs a letter, a digit, and 8 to 32 characters of any kind. For
            // example, "abcdefg1" passes, "abcdefgh" fails for lacking a digit, and "abc12" fails
            // for being too short.
            Tenant.ValidPasswordRegEx = new Regex(@"^(?=.*[A-Za-z])(?=.*\d).{8,32}$");
            // The Wi-Fi password must be 8 to 63 printable ASCII characters, from space through
            // tilde, which is the WPA passphrase range; accented letters and tabs fail.
            Tenant.ValidWifiPasswordRegEx = new Regex(@"^[\x20-\x7E]{8,63}$");
            // The number is an optional plus with 1 to 3 digits, followed by exactly nine digits.
            // For example, "+34600000000" and "600000000" pass, but "34600000000" without the plus
            // fails.
            Tenant.ValidRegistrationPhoneRegEx = new Regex(@"^(\+\d{1,3})?\d{9}$");
            Tenant.DashboardAdvertisementGroups = new[] { "DASHBOARD" };
            Tenant.DashboardBannerFormatCodes = new[] { "BANNER" };
            Tenant.BannerRefreshInterval = TimeSpan.FromMinutes(5);
            Tenant.BannersImageCacheValidity = TimeSpan.FromDays(1);
            Tenant.DashboardInterstitialFormatCodes = new[] { "INTERSTITIAL" };
            Tenant.MyCarBannerFormatCodes = new[] { "BANNER" };
            Tenant.MyCarBaseBannerGroups = new[] { "MYCAR" };
            Tenant.MyCarMalfunctionBannerGroups = new[] { "MYCAR_FAILURE" };
            Tenant.MyCarInsuranceBannerGroups = new[] { "MYCAR_INSURANCE" };
            Tenant.MyCarVtiBannerGroups = new[] { "MYCAR_VTI" };
            Tenant.MyCarCheckupBannerGroups = new[] { "MYCAR_CHECKUP" };
            Tenant.WifiBannerFormatCodes = new[] { "BANNER" };
            Tenant.WifiBaseBannerGroups = new[] { "WIFI" };
            Tenant.WifiLowDataRemainingBannerGroups = new[] { "WIFI_LOW_DATA" };
            // These intervals set how often each shared refresh runs. Heartbeat and service status
            // are the most frequent at one minute, and promotion tags the least frequent at one
            // hour.
            Tenant.HeartbeatInterval = TimeSpan.FromMinutes(1);
            Tenant.ServiceStatusRefreshInterval = TimeSpan.FromMinutes(1);
            Tenant.FailuresCountRefreshInterval = TimeSpan.FromMinutes(5);
            Tenant.LastFailuresRefreshInterval = TimeSpan.FromMinutes(5);
            Tenant.WifiRefreshInterval = TimeSpan.FromMinutes(5);
            Tenant.CheckupsRefreshInterval = TimeSpan.FromMinutes(15);
            Tenant.NewPromotionsRefreshInterval = TimeSpan.FromMinutes(15);
            Tenant.CarInfoRefreshInterval = TimeSpan.FromMinutes(5);
            Tenant.LastRoutesRefreshInterval = TimeSpan.FromMinutes(5);
            Tenant.StatisticsRefreshInterval = TimeSpan.FromMinutes(15);
            Tenant.PromotionsExcerptsRefreshInterval = TimeSpan.FromMinutes(15);
            Tenant.PromotionsTagsRefreshInterval = TimeSpan.FromHours(1);

            // Notification templates and application links, and the section each one opens.
            Tenant.Notifications["MYCAR_FAILURE"] = MessageKey.MyCar;
            Tenant.Notifications["MYCAR_ITV"] = MessageKey.MyCarItv;
            Tenant.Notifications["MYCAR_PROFILE"] = MessageKey.MyCarProfileEdit;
            Tenant.Notifications["MYCAR_ALERTS"] = MessageKey.MyCarAlertConfiguration;
            // Only the main My Car section has a deep link. The ITV, profile and alert sections
            // are reached through notifications and in-app promotion URLs.
            Tenant.DeepLinks["MYCAR"] = MessageKey.MyCar;
            // In-app promotion URLs are lower-case paths, unlike the upper-case notification and
            // deep-link keys. Each path maps to the same section as its matching notification key.
            Tenant.PromotionsInAppUrl["mycar"] = MessageKey.MyCar;
            Tenant.PromotionsInAppUrl["mycar/itv"] = MessageKey.MyCarItv;
            Tenant.PromotionsInAppUrl["mycar/profile"] = MessageKey.MyCarProfileEdit;
            Tenant.PromotionsInAppUrl["mycar/alerts"] = MessageKey.MyCarAlertConfiguration;
        }
    }
}
