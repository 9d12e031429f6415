using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace PelteTix
{
	/// <summary>
	/// Specific values for brand or application including resource keys.
	/// All strings should be resource strings or resource keys. The use will be 
	/// providing a string or a key should be clarity for the developer.
	/// If string is a resource or a key should be documented inside the class.
	/// </summary>
	public static class Tenant
	{
		/// <summary>
		/// Language that the application should use if current locale is not supported or not installed.
		/// </summary>
		public static string DefaultLanguage;

		/// <summary>
		/// Marketing Commercial name of Brand. Public resource key.
		/// </summary>
		public static string BrandName;

		/// <summary>
		/// Marketing Commercial name of Product. Public resource key.
		/// </summary>
		public static string ProductName;

		/// <summary>
		/// Marketing Commercial name of E-Call product. Internal resource key.
		/// </summary>
		public static string ECallProductCommercialName;

		/// <summary>
		/// Marketing Commercial name of Wifi product. Internal resource key.
		/// </summary>
		public static string WifiProductCommercialName;

		/// <summary>
		/// Marketing Commercial name of Mobile Connect product. Internal resource key.
		/// </summary>
		public static string MobileConnectProductCommercialName;

		/// <summary>
		/// Terms and legal url (in app). Public resource key.
		/// </summary>
		public static string TermsAndLegalUrl;

		/// <summary>
		/// Indicates that <see cref="TermsAndLegalUrl"/> is an external url to open it into an external browser.
		/// </summary>
		public static bool TermsAndLegalUrlIsExternal;

		/// <summary>
		/// Invitations policy url. Public resource key.
		/// </summary>
		public static string InvitationsPolicyUrl;

		/// <summary>
		/// Indicates that <see cref="InvitationsPolicyUrl"/> is an external url to open it into an external browser.
		/// </summary>
		public static bool InvitationsPolicyUrlIsExternal;

		/// <summary>
		/// Questions and answers url. Public resource key.
		/// </summary>
		public static string FaqUrl;

		/// <summary>
		/// Indicates that <see cref="FaqUrl"/> is an external url to open it into an external browser.
		/// </summary>
		public static bool FaqUrlIsExternal;

		/// <summary>
		/// Video help user manual. Public resource key.
		/// </summary>
		public static string HelpVideoUrl;

		/// <summary>
		/// Mobile Connect user portal url. Empty if not available. URL NOT LOCALIZED.
		/// </summary>
		public static string MobileConnectUserPortalUrl;

		/// <summary>
		/// URL to the ObdConnection help video.
		/// </summary>
		public static string ObdConnectionHelpVideoUrl;

		/// <summary>
		/// International numeration for phone prefixes.
		/// </summary>
		public static string InternationalPhoneCode;

		/// <summary>
		/// Regular expression to validate the correct format of a cellular phone for users registration.
		/// Not mandatory to match the entire phone format, just the beginning is required. Users should be protected for any malfunction during their registrations.
		/// </summary>
		public static Regex ValidRegistrationPhoneRegEx;

		/// <summary>
		/// Phone number to call emergency for ECall product.
		/// </summary>
		public static string EmergencyPhoneNumber;

		// Public resource key. COMMON RESOURCE.
		/// <summary>
		/// Phone number of the support service.
		/// </summary>
		public static string SupportPhone;

		/// <summary>
		/// Percentage of data usage to trigger first wifi data usage warning and recommendation.
		/// </summary>
		public static double WifiDataUsagePercentageWarningFirstThreshold;

		/// <summary>
		/// Percentage of data usage to trigger second wifi data usage warning and recommendation.
		/// </summary>
		public static double WifiDataUsagePercentageWarningSecondThreshold;

		// Non-public resource key. COMMON RESOURCE.
		/// <summary>
		/// Separator for funny success answer in Heartbeat.
		/// </summary>
		public static string FunnySeparator;

		/// <summary>
		/// Longitude of the default position in which center the map in case of no current geo-localization available.
		/// </summary>
		public static double DefaultMapCenterLongitude;

		/// <summary>
		/// Latitude of the default position in which center the map in case of no current geo-localization available.
		/// </summary>
		public static double DefaultMapCenterLatitude;

		/// <summary>
		/// Radius map in degrees for default geo-localization.
		/// </summary>
		public static double DefaultMapZoomRadius;

		/// <summary>
		/// Activate routes drawn always oriented to North.
		/// </summary>
		public static bool RoutesOriented2North;

		/// <summary>
		/// Before start a route, a zone 200 meters around the origin position is checked to see if there have been a route previously in that zone, if previously existed is marked as favorite.
		/// </summary>
		public static double RoutesFavoriteRadius;

		/// <summary>
		/// Timeout to switch an event to disconnect if no more events are received.
		/// </summary>
		public static TimeSpan LastEventDisconnectTimeout;

		/// <summary>
		/// Maximum opened days for active reminders.
		/// </summary>
		public static long CheckupsDays;

		/// <summary>
		/// Maximum covered kilometers for active reminders.
		/// </summary>
		public static long CheckupsKilometers;

		/// <summary>
		/// Maximum time before considering a promotion image old and updating.
		/// </summary>
		public static TimeSpan? PromotionsImageCacheValidity;

		/// <summary>
		/// Maximum time before considering a navigator icon old and updating.
		/// </summary>
		public static TimeSpan NavigatorIconsCacheValidity;

		/// <summary>
		/// Time to send the first reminder before be checked by the user. Represents a time (must be 0) not a timeSpan.
		/// </summary>
		public static TimeSpan NotificationFirstReminder;

		/// <summary>
		/// Time to send the other reminders before the notification to be checked by the user. Represents a time (must be 0) not a timeSpan.
		/// </summary>
		public static TimeSpan NotificationReminderPeriod;

		/// <summary>
		/// The proportion between width and height for all promotion images in order to resize them to have a more unified look.
		/// </summary>
		public static double MarketingPromotionsImageRatio;

		/// <summary>
		/// The number of days to consider that a current promotion is "close to expire" for the user.
		/// </summary>
		public static TimeSpan MarketingPromotionsLastDaysThreshold;

		/// <summary>
		/// The search radius (in Kms) to take into account a store near the user to select promotions from that store.
		/// </summary>
		public static double MarketingPromotionsSearchRadius;

		/// <summary>
		/// The search radius (in Kms) to take into account a store near the user to select promotions from that store.
		/// </summary>
		public static double MarketingPromotionsMapRadius;

		/// <summary>
		/// Only Wi-Fi product literal sell by Commercial Concept as resource key.
		/// </summary>
		public static string ProductOnlyWifiLiteral;

		/// <summary>
		/// Wi-Fi product doesn't include Wi-Fi (obd) literal sell by Commercial Concept as resource key.
		/// </summary>
		public static string ProductNoWifiLiteral;
		
		/// <summary>
		/// Timeout to exit QR scanning view.
		/// </summary>
		public static int QrScanTimeout;

		/// <summary>
		/// MaxLength of firstname and lastname.
		/// </summary>
		public static int FirstnameMaxLength;

		/// <summary>
		/// MaxLength of firstname and lastname.
		/// </summary>
		public static int LastnameMaxLength;

		/// <summary>
		/// MaxLength of phone.
		/// </summary>
		public static int PhoneMaxLength;

		/// <summary>
		/// MaxLength of email inputs.
		/// </summary>
		public static int EmailFieldMaxLength;

		/// <summary>
		/// MaxLength of password inputs.
		/// </summary>
		public static int PasswordFieldMaxLength;

		/// <summary>
		/// MaxLength of Wifi password inputs.
		/// </summary>
		public static int WifiPasswordFieldMaxLength;

		/// <summary>
		/// MaxLength of LicencePlate inputs.
		/// </summary>
		public static int LicensePlateFieldMaxLength;

		/// <summary>
		/// Length of code generated when recovering password.
		/// </summary>
		public static int PasswordRecoveryCodeLength;

		/// <summary>
		/// Length of code generated when email validation is requested.
		/// </summary>
		public static int EmailValidationCodeLength;

		/// <summary>
		/// Length of code generated when phone validation is requested.
		/// </summary>
		public static int PhoneValidationCodeLength;

		/// <summary>
		/// Length of code generated when ECal validation is requested.
		/// </summary>
		public static int ECallValidationCodeLength;

		/// <summary>
		/// MaxLength of device inputs.
		/// </summary>
		public static int DeviceCodeMaxLength;

		/// <summary>
		/// MinLength of device inputs.
		/// </summary>
		public static int DeviceCodeMinLength;

		/// <summary>
		/// Separator of device code between ranges.
		/// </summary>
		public static string DeviceCodeSeparator;

		/// <summary>
		/// Protocol to redirect a promotion, when a promotion is initialized, if it's not null or empty a redirection is done
		/// and that string is used to identify the protocol required to perform that redirection.
		/// </summary>
		public static string PromotionProtocol;

		/// <summary>
		/// Protocol to redirect a promotion, when a promotion is initialized, if it's not null or empty a redirection is done and that string is used to tell the user
		/// that the application needs to be open in his device to access the redirection.
		/// </summary>
		public static string ApplicationProtocol;

		/// <summary>
		/// Data multiplier respect to KB measure.
		/// </summary>
		public static double UIDataKBMultiplier;

		/// <summary>
		/// Commercial multiplier respect to meters measure.
		/// </summary>
		public static double UICommercialKBMultiplier;

		/// <summary>
		/// Routes blurring disabling button enabled.
		/// </summary>
		public static bool UIPrivacyMode;

		/// <summary>
		/// Display brand name in loading or dashboard page.
		/// </summary>
		public static bool UIBrandNameInLoadingPage;

		/// <summary>
		/// Display product name in loading or dashboard page.
		/// </summary>
		public static bool UIProductNameInLoadingPage;

		/// <summary>
		/// Display dashboard ECall widget.
		/// </summary>
		public static bool UIECallDashboardWidget;

		/// <summary>
		/// Display dashboard alert configuration as a widget or not.
		/// </summary>
		public static bool UIAlertConfigurationAsWidget;

		/// <summary>
		/// Display dashboard alert configuration in the toolbar.
		/// </summary>
		public static bool UIAlertConfigurationInToolbar;

		/// <summary>
		/// Display dashboard alert configuration in the dashboard toolbar.
		/// </summary>
		public static bool UIAlertConfigurationInDashboardToolbar;

		/// <summary>
		/// Display support information page the example "Customer Care" page or similar.
		/// </summary>
		public static bool UISupportPage;

		/// <summary>
		/// Display full Wifi page with graphic.
		/// </summary>
		public static bool UIFullWifiInformation;

		/// <summary>
		/// Display vti page.
		/// </summary>
		public static bool UIVti;

		/// <summary>
		/// Can display non-redeemable promotions.
		/// </summary>
		public static bool UIShowNonredeemablePromotions;

		/// <summary>
		/// Regular expression to match email addresses.
		/// </summary>
		public static Regex ValidEmailRegEx;

		/// <summary>
		/// Regular expression to match a valid password.
		/// </summary>
		public static Regex ValidPasswordRegEx;

		/// <summary>
		/// Regular expression to match a valid wifi password.
		/// </summary>
		public static Regex ValidWifiPasswordRegEx;

		/// <summary>
		/// Maximum time before considering a navigator banner old and updating.
		/// </summary>
		public static TimeSpan? BannersImageCacheValidity;

		#region master banners configuration

		/// <summary>
		/// Time between banner refresh at dashboard page.
		/// </summary>
		public static TimeSpan BannerRefreshInterval;

		/// <summary>
		/// Advertisement group codes used for dashboard advertisement banners.
		/// </summary>
		public static string[] DashboardAdvertisementGroups;

		/// <summary>
		/// Banner formats codes used for appearance dashboard banners. 
		/// </summary>
		public static string[] DashboardBannerFormatCodes;

		/// <summary>
		/// Interstitial formatcodes used for appearance dashboard interstitial.
		/// </summary>
		public static string[] DashboardInterstitialFormatCodes;

		/// <summary>
		/// Banner formats codes used for appearance in My Car page.
		/// </summary>
		public static string[] MyCarBannerFormatCodes;

		/// <summary>
		/// Advertisement group codes used for My Car page advertisement banner.
		/// </summary>
		public static string[] MyCarBaseBannerGroups;

		/// <summary>
		/// Advertisement group codes used for My Car page malfunction advertisement banners.
		/// </summary>
		public static string[] MyCarMalfunctionBannerGroups;

		/// <summary>
		/// Advertisement group codes used for My Car page insurance advertisement banners.
		/// </summary>
		public static string[] MyCarInsuranceBannerGroups;

		/// <summary>
		/// Advertisement group codes used for My Car page vti advertisement banners.
		/// </summary>
		public static string[] MyCarVtiBannerGroups;

		/// <summary>
		/// Advertisement group codes used for My Car page checkup advertisement banners.
		/// </summary>
		public static string[] MyCarCheckupBannerGroups;

		/// <summary>
		/// Banner formats codes used for appearance in Wi-Fi page
		/// </summary>
		public static string[] WifiBannerFormatCodes;

		/// <summary>
		/// Advertisement group codes used for Wi-Fi page advertisement banner.
		/// </summary>
		public static string[] WifiBaseBannerGroups;

		/// <summary>
		/// Advertisement group codes used for Wi-Fi page low data remaining banner.
		/// </summary>
		public static string[] WifiLowDataRemainingBannerGroups;

		#endregion

		#region polling intervals

		/// <summary>
		/// Interval for polling heartbeat endpoint.
		/// </summary>
		public static TimeSpan HeartbeatInterval;

		/// <summary>
		/// Interval for polling service statutes endpoint.
		/// </summary>
		public static TimeSpan ServiceStatusRefreshInterval;

		/// <summary>
		/// Interval for polling malfunctioning count endpoint.
		/// </summary>
		public static TimeSpan FailuresCountRefreshInterval;

		/// <summary>
		/// Interval for polling last failures endpoint.
		/// </summary>
		public static TimeSpan LastFailuresRefreshInterval;

		/// <summary>
		/// Interval for polling last wifi information.
		/// </summary>
		public static TimeSpan WifiRefreshInterval;

		/// <summary>
		/// Interval for polling last last checkups endpoint.
		/// </summary>
		public static TimeSpan CheckupsRefreshInterval;

		/// <summary>
		/// Interval for polling new promotions endpoint.
		/// </summary>		
		public static TimeSpan NewPromotionsRefreshInterval;

		/// <summary>
		/// Interval for polling current vehicle information endpoint.
		/// </summary>
		public static TimeSpan CarInfoRefreshInterval;

		/// <summary>
		/// Interval for polling current vehicle detailed statistics endpoint.
		/// </summary>
		public static TimeSpan LastRoutesRefreshInterval;

		/// <summary>
		/// Interval for polling current vehicle statistic endpoint.
		/// </summary>
		public static TimeSpan StatisticsRefreshInterval;

		/// <summary>
		/// Interval for polling promotions excerpts.
		/// </summary>
		public static TimeSpan PromotionsExcerptsRefreshInterval;

		/// <summary>
		/// Interval for polling promotions tags.
		/// </summary>
		public static TimeSpan PromotionsTagsRefreshInterval;

		#endregion

		/// <summary>
		/// Stores notification string values - resource text key - for the ones that don't come in
		/// the notification message.
		/// </summary>
		public static readonly Dictionary<string, MessageKey> Notifications = new Dictionary<string, MessageKey>();
	
		/// <summary>
		/// Stores promotion in App url values.
		/// </summary>
		public static readonly Dictionary<string, MessageKey> PromotionsInAppUrl = new Dictionary<string, MessageKey>();
		
		/// <summary>
		/// Stores deep link urls.
		/// </summary>
		public static readonly Dictionary<string, MessageKey> DeepLinks = new Dictionary<string, MessageKey>();
	}
}
