/*
 * Wraps the backend's REST endpoints for the app. Each public static method builds a request body
 * or path from its arguments, sends it through RestService, and turns the reply into a model, a
 * bare status code or a method-specific result enum. Paths are relative templates held as
 * constants and filled with string.Format, usually with the current service, device or vehicle id
 * read from Settings.Current, so those settings must be set before the matching calls. A few
 * methods build a short-lived HttpClient with an explicit timeout or session token and dispose it
 * on return. The class keeps no mutable state; it only reads Settings.Current,
 * Translator.CurrentLanguage, Tenant and PelteTixApi.
 */
using System;
using System.Threading.Tasks;
using System.Net.Http;
using System.Threading;
using System.Collections.Generic;
using PelteTix.I18N;
using PelteTix.Models;
using PelteTix.Helpers;
using PelteTix.Interfaces;
using System.Diagnostics.CodeAnalysis;
using PelteTix.UserRegistration;
using System.Linq;
using Xamarin.Essentials;

namespace PelteTix.Services
{
    /// <summary>
    /// Stateless facade: every member is a constant or a static method, so calls can be made from
    /// any thread without setup beyond Settings. Methods that return a model and no status code
    /// cannot show the caller why a request failed; those that return a tuple or
    /// RestResponseMessage can.
    /// </summary>
    public static class DataStorage
    {
        /// <summary>
        /// Endpoint paths are relative to the RestService base address. A "{0}" or "{1}" marks a
        /// slot filled by string.Format at the call site, and a value's ToString form goes straight
        /// into the path. For example, DeleteFailure with id 7 becomes "V2/failure/7".
        /// </summary>
        private const string GetImage = "device/image/{0}";
        private const string GetDeviceInfo = "device/info/{0}";
        private const string UpdateImage = "device/image";
        private const string UpdateDeviceAlias = "device/alias";
        private const string UpdateDeviceStartStop = "device/startstop";
        private const string GetDeviceWifi = "device/wifi/{0}";
        private const string UpdateDeviceWifiConfiguration = "device/wifi/{0}";
        private const string UpdateDeviceWifiBandwidthConfiguration = "device/wifi/bandwidth/{0}";

        /// <summary>
        /// The SIM voucher endpoints are all keyed by the current service id, not the device id.
        /// </summary>
        private const string GetSimVouchers = "V2/sim/vouchers/active/{0}";
        private const string GetSimPurchasableVouchers = "V2/sim/vouchers/available/{0}";
        private const string GetSimVouchersPaymentOptions = "V2/sim/vouchers/payment-options/{0}";
        private const string SimPurchaseVoucher = "V2/sim/vouchers/purchase";

        /// <summary>
        /// The paths below mix unversioned and "V2/" prefixed endpoints; which prefix a call uses
        /// is fixed by its constant here, so changing one means changing only that string.
        /// </summary>
        private const string GetDeviceAlerts = "notification/device/{0}";
        private const string UpdateDeviceAlerts = "notification/update";
        private const string ValidateDevice = "device/canActivate";
        private const string User = "user";
        private const string RegisterUser = "user/register";
        private const string ResendEmailValidationCode = "user/retryEmail";
        private const string ResendSmsValidationCode = "user/retrySMS";
        private const string ActivateDevice = "user/activateDevice";
        private const string Login = "V2/session/login";
        private const string Logout = "session/logout";
        private const string SessionData = "V2/session";
        private const string ListFailures = "V2/failure/list";
        private const string CountFailures = "V2/failure/count";
        private const string DeleteFailure = "V2/failure/{0}";
        private const string ListEvents = "event/list";
        private const string ListRoutes = "V2/route/list";
        private const string ListRouteEvents = "route/{0}/events";
        private const string ListRouteAlerts = "V2/route/{0}/alerts";
        private const string GetRoutePolygonArray = "route/{0}/polygon-array";
        private const string DeleteRoute = "V2/route/{0}";
        private const string ListPlaces = "place/device/{0}";
        private const string AddPlace = "place";
        private const string UpdatePlace = "place/{0}";
        private const string DeletePlace = "place/{0}";
        private const string RequestContact = "contact";
        private const string ChangePassword = "password/change";
        private const string PushRegistration = "push";
        private const string PushDeregistration = "push/{0}";
        private const string DeleteAccount = "V2/user/delete";
        private const string RecoverPassword = "password";
        private const string PasswordReset = "password/reset";
        private const string GetServiceStatus = "V2/service/status/{0}";
        private const string GetAssociationStatus = "V2/device/association-status/{0}";
        private const string GetUsageHours = "device/usageTimeZones/{0}";
        private const string UpdateUsageHours = "device/usageTimeZones";
        private const string GetActiveVehicleInformation = "V2/vehicle/active/{0}";
        private const string UpdateActiveVehicleInformation = "V2/vehicle/active";
        private const string GetSpeedLimit = "device/maxSpeed/{0}";
        private const string UpdateSpeedLimit = "device/maxSpeed";
        private const string DirectGeocoding = "location/direct";
        private const string ReverseGeocoding = "location/reverse";
        private const string NearbyGasStations = "location/nearby/gas_station";
        private const string NearbyCarRepair = "location/nearby/car_repair";
        private const string GetQualityData = "V2/quality/data/{0}/{1}";
        private const string GetQualitySummary = "quality/summary/{0}";
        private const string GetVehicleMakers = "obd-location/maker";
        private const string GetVehicleModels = "obd-location/model/{0}";
        private const string GetVehicleYear = "obd-location/year/{0}";
        private const string GetObdLocationInfo = "obd-location/info/{0}";
        private const string GetObdDefaultImage = "obd-location/position/{0}";
        private const string GetObdLocationImages = "obd-location/image/{0}";
        private const string MarketingNewPromotions = "V2/marketing/promotions/new";
        private const string MarketingPromotionsMarkAsRead = "V2/marketing/promotions/set-read";
        private const string MarketingPromotionTags = "V2/marketing/promotions/tags/{0}";
        private const string MarketingPromotionList = "V2/marketing/promotions/list";
        private const string MarketingPromotionDetails = "marketing/promotions/details/{0}/{1}";
        private const string MarketingPromotionDetailsWithNotification = "marketing/promotions/details/{0}/{1}/{2}";
        private const string MarketingPromotionImage = "V2/marketing/promotions/image/{0}/{1}/image";
        private const string MarketingLanding = "marketing/landing/{0}";
        private const string MarketingLandingWithNotification = "marketing/landing/{0}/{1}";
        private const string MarketingLead = "marketing/lead/{0}";
        private const string MarketingLeadWithNotification = "marketing/lead/{0}/{1}";
        private const string MarketingLeadWithNotificationAndLanguage = "marketing/lead/{0}/{1}/{2}";
        private const string MarketingGetAdvertisement = "V2/marketing/adserver/ad";
        private const string MarketingAdvertisementLanding = "V2/marketing/adserver/set-clicked";
        private const string VehicleCheckups = "vehicle/checkup/list/{0}";
        private const string VehicleCheckup = "vehicle/checkup";
        private const string VehicleCheckupDelete = "vehicle/checkup/{0}";
        private const string VehicleCheckupStatusUpdate = "vehicle/checkup/status";
        private const string ListInvitationsSent = "V2/invitation/sent/query";
        private const string ListInvitationsReceived = "V2/invitation/received/query";
        private const string CreateInvitation = "V2/invitation";
        private const string AcceptInvitation = "V2/invitation/accept";
        private const string RevokeInvitation = "V2/invitation/sent/{0}";
        private const string RejectInvitation = "V2/invitation/received/{0}";
        private const string InsuranceCompanies = "V2/insurance/insurancers";
        private const string AppUsage = "app/usage/daily";

        /// <summary>
        /// Shape of the association-status reply, used only so GetAssociationStatusAsync can pull
        /// out the single Status property.
        /// </summary>
        private class AssociationStatusResponse
        {
            public DeviceAssociationStatus Status { get; set; }
        }

        /// <summary>
        /// Counts unsolved failures for the current service, with no date bounds. The count is
        /// parsed from the raw body text, so a non-success reply or a body that is not an integer
        /// both yield 0. Callers must check RestCode to tell "no failures" from "request failed".
        /// </summary>
        public static async Task<(RestStatusCode RestCode, int Count)> CountSeriousFailuresAsync()
        {
            // Null StartDate and EndDate leave the date range open; Solved = false restricts the
            // count to open failures.
            var query = new FailureCountQuery {
                StartDate = null,
                EndDate = null,
                Solved = false,
                ServiceId = Settings.Current.CurrentServiceId
            };

            var response = await RestService.PostAsync(CountFailures, query).ConfigureAwait(false);
            var count = 0;
            if (response.IsSuccessStatusCode)
            {
                // TryParse sets count to 0 when parsing fails, so a malformed body cannot throw
                // here.
                int.TryParse(response.Content, out count);
            }
            return (response.StatusCode, count);
        }

        /// <summary>
        /// Pages through failures for the current service. Skip and take go to the server as-is, so
        /// skip = 20, take = 10 asks for items 21 to 30 in the given order. Null dates or a null
        /// solved flag send no filter for that field.
        /// </summary>
        public static async Task<Failure[]> ListFailuresAsync(DateTime? startDate, DateTime? endDate, bool? solved, OrderType order, int skip, int take)
        {
            var query = new FailureQuery {
                StartDate = startDate,
                EndDate = endDate,
                Order = order,
                Skip = skip,
                Take = take,
                Solved = solved,
                ServiceId = Settings.Current.CurrentServiceId
            };
            var response = await RestService.PostAsync(ListFailures, query).ConfigureAwait(false);
            return RestService.DeSerializeContent<Failure []>(response);
        }

        /// <summary>
        /// Resolving a failure is a DELETE on its id, and only the status code comes back, so the
        /// caller must refresh any cached list itself.
        /// </summary>
        public static async Task<RestStatusCode> ResolveFailureAsync(long id)
        {
            var res = await RestService.DeleteAsync(string.Format(DeleteFailure, id)).ConfigureAwait(false);
            return res.StatusCode;
        }

        /// <summary>
        /// The reply is deserialized straight into an array; nothing here reports the status code,
        /// so an empty or failed reply shows up only through what DeSerializeContent returns.
        /// </summary>
        public static async Task<Event []> ListRouteEventsAsync(long routeId)
        {
            var response = await RestService.GetAsync(string.Format(ListRouteEvents, routeId)).ConfigureAwait(false);
            return RestService.DeSerializeContent<Event []>(response);
        }

        public static async Task<AlertEvent []> ListRouteAlertsAsync(long routeId)
        {
            var response = await RestService.GetAsync(string.Format(ListRouteAlerts, routeId)).ConfigureAwait(false);
            return RestService.DeSerializeContent<AlertEvent []>(response);
        }

        /// <summary>
        /// Same paging contract as ListFailuresAsync: skip and take are sent as given and the
        /// service id comes from Settings.
        /// </summary>
        public static async Task<Route[]> ListRoutesAsync(DateTime? startDate, DateTime? endDate, OrderType order, int skip, int take)
        {
            var query = new RouteQuery {
                StartDate = startDate,
                EndDate = endDate,
                Order = order,
                Skip = skip,
                Take = take,
                ServiceId = Settings.Current.CurrentServiceId
            };
            var response = await RestService.PostAsync(ListRoutes, query).ConfigureAwait(false);
            return RestService.DeSerializeContent<Route[]>(response);
        }

        public static async Task<RestStatusCode> DeleteRouteAsync(long id)
        {
            var res = await RestService.DeleteAsync(string.Format(DeleteRoute, id)).ConfigureAwait(false);
            return res.StatusCode;
        }

        /// <summary>
        /// Checks whether a device id and key pair can be activated, without activating it. Ok and
        /// NoContent both count as Valid, NotFound as NoValid, Timeout as Timeout, and every other
        /// status as UnexpectedError.
        /// </summary>
        public static async Task<IsValidDeviceResult> IsDeviceValidAsync(string deviceId, string deviceKey)
        {
            var response = await RestService.PostAsync(ValidateDevice, new { deviceId, deviceKey });
            switch (response.StatusCode)
            {
                case RestStatusCode.Ok:
                    return IsValidDeviceResult.Valid;
                case RestStatusCode.NoContent:
                    return IsValidDeviceResult.Valid;
                case RestStatusCode.NotFound:
                    return IsValidDeviceResult.NoValid;
                case RestStatusCode.Timeout:
                    return IsValidDeviceResult.Timeout;
                default:
                   return IsValidDeviceResult.UnexpectedError;
            }
        }

        /// <summary>
        /// Registers a user. The same call is repeated with an SMS or email validation code once
        /// the server asks for one. Ok or NoContent carries LoginData, meaning registration is
        /// complete. Accepted carries UserRegistrationNextStepInfo, meaning a validation step is
        /// still needed. Conflict is split by ErrorSubCode. The returned Content is typed as
        /// object, so the caller must cast it according to Result.
        /// </summary>
        public static async Task<(RegisterUserResult Result, object Content)> RegisterUserV3Async(string firstname, string lastname, string email, string password, string phoneNumber, string smsValidationCode = null, string emailValidationCode = null)
        {
            var response = await RestService.PostAsync(RegisterUser, new {
                firstname,
                lastname,
                email,
                password,
                language = Translator.CurrentLanguage,
                phoneNumber = string.IsNullOrWhiteSpace(phoneNumber) ? string.Empty : phoneNumber.StartsWith("+") ? phoneNumber : (Tenant.InternationalPhoneCode ?? string.Empty) + phoneNumber,
                smsValidationCode,
                emailValidationCode,
                enterpriseKey = PelteTixApi.EnterpriseKey
            }).ConfigureAwait(false);
            object body = null;
            RegisterUserResult result;
            switch (response.StatusCode)
            {
                case RestStatusCode.Ok:
                case RestStatusCode.NoContent:
                    // A null from deserialization turns a success status into UnexpectedError, so
                    // Result Ok always comes with a non-null LoginData.
                    body = RestService.DeSerializeContent<LoginData>(response.Content);
                    result = body == null ? RegisterUserResult.UnexpectedError : RegisterUserResult.Ok;
                    break;
                case RestStatusCode.Accepted:
                    body = RestService.DeSerializeContent<UserRegistrationNextStepInfo>(response.Content);
                    result = body == null ? RegisterUserResult.UnexpectedError : RegisterUserResult.ValidationRequired;
                    break;
                case RestStatusCode.Conflict:
                    // Only the four listed sub-codes get a specific result; any other Conflict
                    // sub-code falls back to UnexpectedError.
                    switch (response.ErrorSubCode)
                    {
                        case -3002:
                            result = RegisterUserResult.AlreadyRegistered;
                            break;
                        case -3004:
                            result = RegisterUserResult.ErrorSendingEmail;
                            break;
                        case -3005:
                            result = RegisterUserResult.ValidationFailed;
                            break;
                        case -3006:
                            result = RegisterUserResult.ValidationExpired;
                            break;
                        default:
                            result = RegisterUserResult.UnexpectedError;
                            break;
                    }
                    break;
                // UnprocessableEntity is read as the server rejecting the password strength; no
                // body is parsed for it.
                case RestStatusCode.UnprocessableEntity:
                    result = RegisterUserResult.InsecurePassword;
                    break;
                case RestStatusCode.ServiceUnavailable:
                    result = RegisterUserResult.ServiceUnavailable;
                    break;
                case RestStatusCode.Timeout:
                    result = RegisterUserResult.Timeout;
                    break;
                default:
                    result = RegisterUserResult.UnexpectedError;
                    break;
            }
            // Body stays null for every branch except the two success branches that deserialize
            // content.
            return (result, body);
        }

        /// <summary>
        /// Completes a registration that was started through an external OAuth flow, by calling the
        /// callback URL it is given with a GET. It maps replies like RegisterUserV3Async, except
        /// that BadRequest carries an OAuthError payload and Conflict only checks sub-code 1.
        /// </summary>
        public static async Task<(RegisterUserResult Result, object Content)> RegisterUserCallbackAsync(string callback)
        {
            // A dedicated client is built for this one request and disposed when the method ends.
            // The "AppSource" header is added only to this client, not to RestService's shared
            // one.
            using var httpClient = RestService.CreateHttpClientInstance(0, null, "");
            httpClient.DefaultRequestHeaders.Add("AppSource", new string[] { "OauthValidatedApp" });

            var response = await RestService.GetAsync(callback, httpClient).ConfigureAwait(false);

            object body = null;
            RegisterUserResult result;
            switch (response.StatusCode)
            {
                case RestStatusCode.Ok:
                case RestStatusCode.NoContent:
                    body = RestService.DeSerializeContent<LoginData>(response.Content);
                    result = body == null ? RegisterUserResult.UnexpectedError : RegisterUserResult.Ok;
                    break;
                case RestStatusCode.Accepted:
                    body = RestService.DeSerializeContent<UserRegistrationNextStepInfo>(response.Content);
                    result = body == null ? RegisterUserResult.UnexpectedError : RegisterUserResult.ValidationRequired;
                    break;
                case RestStatusCode.BadRequest:
                    // The error details come from AdditionalContent rather than Content. A missing
                    // OAuthError still reports UnexpectedError, so Result OAuthError always comes
                    // with a payload.
                    body = response.AdditionalContent<OAuthError>();
                    result = body == null ? RegisterUserResult.UnexpectedError : RegisterUserResult.OAuthError;
                    break;
                case RestStatusCode.Conflict:
                    // Sub-code 1 is the only Conflict case given its own result here, unlike the
                    // -300x codes handled in RegisterUserV3Async.
                    result = response.ErrorSubCode == 1 ? RegisterUserResult.ErrorSendingEmail : RegisterUserResult.UnexpectedError;
                    break;
                case RestStatusCode.ServiceUnavailable:
                    result = RegisterUserResult.ServiceUnavailable;
                    break;
                case RestStatusCode.Timeout:
                    result = RegisterUserResult.Timeout;
                    break;
                default:
                    result = RegisterUserResult.UnexpectedError;
                    break;
            }
            return (result, body);
        }

        /// <summary>
        /// Asks the server to send a fresh validation code by email or SMS, depending on type. Any
        /// type other than Email selects the SMS endpoint. Both endpoints get the same body, and
        /// the phone number is normalised the same way as during registration.
        /// </summary>
        public static async Task<ResendValidationCodeResult> ResendValidationCodeAsync(ValidationCodeType type, string email, string phoneNumber)
        {
            var response = await RestService.PostAsync(
                type == ValidationCodeType.Email ? ResendEmailValidationCode : ResendSmsValidationCode,
                new {
                    email,
                    phoneNumber = string.IsNullOrWhiteSpace(phoneNumber) ? string.Empty : phoneNumber.StartsWith("+") ? phoneNumber : (Tenant.InternationalPhoneCode ?? string.Empty) + phoneNumber,
                    language = Translator.CurrentLanguage,
                    enterpriseKey = PelteTixApi.EnterpriseKey
                }).ConfigureAwait(false);
            switch (response.StatusCode)
            {
                case RestStatusCode.Ok:
                case RestStatusCode.NoContent:
                    return ResendValidationCodeResult.Sent;
                case RestStatusCode.NotFound:
                    return ResendValidationCodeResult.NotFound;
                case RestStatusCode.Timeout:
                    return ResendValidationCodeResult.Timeout;
                default:
                    return ResendValidationCodeResult.GeneralError;
            }
        }

        /// <summary>
        /// Links a device to the logged-in user with a PUT. This call uses a client with
        /// PelteTixApi.MaximumTimeout and the stored session token, not the default client.
        /// Conflict with ErrorSubCode 2 means the user has too many devices; any other Conflict is
        /// read as the device being already paired.
        /// </summary>
        public static async Task<ActivateDeviceResult> ActivateDeviceAsync(string deviceId, string deviceKey)
        {
            // The using declaration disposes the client when the method returns, which is after
            // the awaited response has been read.
            using var httpClient = RestService.CreateHttpClientInstance(PelteTixApi.MaximumTimeout, Settings.Current.SessionToken);
            var response = await RestService.PutAsync(ActivateDevice, new { deviceId, deviceKey }, httpClient).ConfigureAwait(false);
            switch (response.StatusCode)
            {
                case RestStatusCode.NoContent:
                case RestStatusCode.Ok:
                    return ActivateDeviceResult.Activated;
                case RestStatusCode.Conflict:
                    if (response.ErrorSubCode == 2)
                    {
                        return ActivateDeviceResult.TooManyDevices;
                    }
                    return ActivateDeviceResult.Paired;
                case RestStatusCode.NotFound:
                    return ActivateDeviceResult.DeviceNotFound;
                case RestStatusCode.Unauthorized:
                    return ActivateDeviceResult.Unauthorized;
                case RestStatusCode.Timeout:
                    return ActivateDeviceResult.Timeout;
                default:
                    return ActivateDeviceResult.GeneralError;
            }
        }

        /// <summary>
        /// Logs in with a PUT and returns both the full response and the parsed LoginData. The
        /// caller can then inspect status and error sub-codes even when LoginData is null.
        /// </summary>
        public static async Task<(RestResponseMessage Response, LoginData Content)> LoginAsync(
            [NotNull] string userName,
            [NotNull] string password)
        {
            var body = new
            {
                userName,
                password,
                enterpriseKey = PelteTixApi.EnterpriseKey
            };
            var response = await RestService.PutAsync(Login, body).ConfigureAwait(false);
            return (response, RestService.DeSerializeContent<LoginData>(response));
        }

        /// <summary>
        /// Ends the session for the token passed in, which need not be the one in Settings. The
        /// application id is sent in the body. Only whether the status was a success is reported.
        /// </summary>
        public static async Task<bool> LogoutAsync(string sessionToken)
        {
            var body = new {
                applicationId = PlatformSpecific.Current.GetApplicationId()
            };

            using var httpClient = RestService.CreateHttpClientInstance(PelteTixApi.DefaultTimeout, sessionToken);
            var response = await RestService.PostAsync(Logout, body, httpClient).ConfigureAwait(false);
            return response.IsSuccessStatusCode;
        }

        /// <summary>
        /// Loads session data for an explicit token and returns the status code with it, so a
        /// caller can tell an expired session from a network failure.
        /// </summary>
        public static async Task<(RestStatusCode RestCode, Models.SessionData Data)> GetSessionDataAsync(string sessionToken)
        {
            using var httpClient = RestService.CreateHttpClientInstance(PelteTixApi.DefaultTimeout, sessionToken);
            var response = await RestService.GetAsync(SessionData, httpClient).ConfigureAwait(false);
            return (response.StatusCode, RestService.DeSerializeContent<Models.SessionData>(response));
        }

        /// <summary>
        /// Fetches the user profile for an explicit token. The raw response is returned alongside
        /// the parsed UserSession.
        /// </summary>
        public static async Task<(RestResponseMessage Response, UserSession Session)> GetUserDataAsync(string sessionToken)
        {
            using var httpClient = RestService.CreateHttpClientInstance(PelteTixApi.DefaultTimeout, sessionToken);
            var response = await RestService.GetAsync(User, httpClient).ConfigureAwait(false);
            return (response, RestService.DeSerializeContent<UserSession>(response));
        }

        /// <summary>
        /// Saves the editable profile fields. Gender is sent as its integer value, and the birthday
        /// as a TimeHelper timestamp, or null when not set, so an unset birthday is sent as null.
        /// </summary>
        public static async Task<RestStatusCode> SaveUserDataAsync(UserModel user)
        {
            var response = await RestService.PostAsync(User,  new {
                user.Name,
                user.Surname,
                Gender = (int)user.Gender,
                birthdayDate = user.BirthdayDate.HasValue ? (long?)TimeHelper.Timestamp(user.BirthdayDate.Value) : null
            }).ConfigureAwait(false);
            return response.StatusCode;
        }

        /// <summary>
        /// The current password is sent as confirmation. Interpreting the status code is left to
        /// the caller.
        /// </summary>
        public static async Task<RestStatusCode> DeleteAccountAsync(string password)
        {
            var response = await RestService.PostAsync(DeleteAccount,  new {
                password
            }).ConfigureAwait(false);
            return response.StatusCode;
        }

        /// <summary>
        /// Replaces the alert settings of the current device; the whole array is sent under
        /// "events".
        /// </summary>
        public static async Task<RestStatusCode> SetDeviceAlertsAsync(NotificationAlert [] alerts)
        {
            var data = new {
                events = alerts,
                deviceId = Settings.Current.CurrentDeviceId
            };
            var response = await RestService.PostAsync(UpdateDeviceAlerts, data).ConfigureAwait(false);
            return response.StatusCode;
        }

        /// <summary>
        /// Returns the status code together with the alerts, so an empty array and a failed request
        /// can be told apart.
        /// </summary>
        public static async Task<(RestStatusCode, NotificationAlert [])> GetDeviceAlertsAsync()
        {
            var response = await RestService.GetAsync(string.Format(GetDeviceAlerts, Settings.Current.CurrentDeviceId)).ConfigureAwait(false);
            return (response.StatusCode, RestService.DeSerializeContent<NotificationAlert []>(response));
        }

        public static async Task<Place []> GetPlacesAsync()
        {
            var response = await RestService.GetAsync(string.Format(ListPlaces, Settings.Current.CurrentDeviceId)).ConfigureAwait(false);
            return RestService.DeSerializeContent<Place []>(response);
        }

        /// <summary>
        /// Creates a place for the current device with a PUT. Null names are sent as empty strings.
        /// securityZone and everyoneZone are always false from this method whatever the IPlace
        /// holds.
        /// </summary>
        public static async Task<RestStatusCode> AddPlaceAsync(IPlace place)
        {
            var response = await RestService.PutAsync(AddPlace, new {
                placeName = place.PlaceName ?? "",
                placeSearch = place.PlaceSearch ?? "",
                latitude = place.Latitude,
                longitude = place.Longitude,
                radius = place.Radius,
                securityZone = false,
                everyoneZone = false,
                inAlert = place.InAlert,
                outAlert = place.OutAlert,
                stopAlert = place.StopAlert,
                DeviceId = Settings.Current.CurrentDeviceId
            }).ConfigureAwait(false);
            return response.StatusCode;
        }

        /// <summary>
        /// Updates an existing place with a POST to its id. Unlike AddPlaceAsync, no DeviceId is
        /// sent, because the place is found by its id in the path. The same null-to-empty and
        /// always-false zone rules apply.
        /// </summary>
        public static async Task<RestStatusCode> UpdatePlaceAsync(IPlace place)
        {
            var response = await RestService.PostAsync(string.Format(UpdatePlace, place.Id), new {
                placeName = place.PlaceName ?? "",
                placeSearch = place.PlaceSearch ?? "",
                latitude = place.Latitude,
                longitude = place.Longitude,
                radius = place.Radius,
                securityZone = false,
                everyoneZone = false,
                inAlert = place.InAlert,
                outAlert = place.OutAlert,
                stopAlert = place.StopAlert
            }).ConfigureAwait(false);
            return response.StatusCode;
        }

        public static async Task<RestStatusCode> DeletePlaceAsync(long id)
        {
            var response = await RestService.DeleteAsync(string.Format(DeletePlace, id)).ConfigureAwait(false);
            return response.StatusCode;
        }

        /// <summary>
        /// Sends a contact message. Ok and NoContent count as sent; only ServiceUnavailable and
        /// Timeout get their own results besides the catch-all.
        /// </summary>
        public static async Task<ContactRequestResponse> SendContactRequestAsync(string name, string email, [NotNull] string content)
        {
            var response = await RestService.PostAsync(RequestContact, new { name, email, content }).ConfigureAwait(false);
            switch (response.StatusCode)
            {
                case RestStatusCode.Ok:
                case RestStatusCode.NoContent:
                    return ContactRequestResponse.Ok;
                case RestStatusCode.ServiceUnavailable:
                    return ContactRequestResponse.ServiceUnavailable;
                case RestStatusCode.Timeout:
                    return ContactRequestResponse.Timeout;
                default:
                    return ContactRequestResponse.UnexpectedError;
            }
        }

        /// <summary>
        /// The device id in the path comes from Settings, so this reads the Wi-Fi state of
        /// whichever device is current.
        /// </summary>
        public static async Task<DeviceWifiInfo> GetDeviceWifiInfoAsync()
        {
            var response = await RestService.GetAsync(string.Format(GetDeviceWifi, Settings.Current.CurrentDeviceId)).ConfigureAwait(false);
            return RestService.DeSerializeContent<DeviceWifiInfo>(response);
        }

        /// <summary>
        /// Changes the device's Wi-Fi on/off state and credentials. The request uses a client with
        /// MaximumTimeout and the stored session token rather than the default client.
        /// </summary>
        public static async Task<UpdateDeviceWifiResult> UpdateDeviceWifiConfigurationAsync(bool enabled, string ssid, string password)
        {
            var query = new DeviceWifiConfig {
                Enabled = enabled,
                SSID = ssid,
                Password = password
            };

            using var httpClient = RestService.CreateHttpClientInstance(PelteTixApi.MaximumTimeout, Settings.Current.SessionToken);
            var response = await RestService.PostAsync(string.Format(UpdateDeviceWifiConfiguration, Settings.Current.CurrentDeviceId), query, httpClient).ConfigureAwait(false);
            switch (response.StatusCode)
            {
                case RestStatusCode.Ok:
                case RestStatusCode.NoContent:
                    return UpdateDeviceWifiResult.Ok;
                case RestStatusCode.ServiceUnavailable:
                    return UpdateDeviceWifiResult.ServiceUnavailable;
                case RestStatusCode.Timeout:
                    return UpdateDeviceWifiResult.Timeout;
                default:
                   return UpdateDeviceWifiResult.UnexpectedError;
            }
        }

        /// <summary>
        /// Each argument is nullable. Passing null for one leaves it null in the
        /// DeviceWifiBandwidthConfig sent, so a caller can change one setting, such as resetting
        /// the counter, without supplying the others.
        /// </summary>
        public static async Task<UpdateDeviceWifiResult> UpdateDeviceWifiBandwidthConfigurationAsync(bool? resetCount, int? bandwidthPeriodLastDay, double? targetBandwidth)
        {
            var query = new DeviceWifiBandwidthConfig {
                BandwidthPeriodLastDay = bandwidthPeriodLastDay,
                TargetBandwidth = targetBandwidth,
                ResetCount = resetCount
            };

            var response = await RestService.PostAsync(string.Format(UpdateDeviceWifiBandwidthConfiguration, Settings.Current.CurrentDeviceId), query).ConfigureAwait(false);
            switch (response.StatusCode)
            {
                case RestStatusCode.Ok:
                case RestStatusCode.NoContent:
                    return UpdateDeviceWifiResult.Ok;
                case RestStatusCode.ServiceUnavailable:
                    return UpdateDeviceWifiResult.ServiceUnavailable;
                case RestStatusCode.Timeout:
                    return UpdateDeviceWifiResult.Timeout;
                default:
                   return UpdateDeviceWifiResult.UnexpectedError;
            }
        }

        /// <summary>
        /// Active vouchers for the current service; no status code is returned.
        /// </summary>
        public static async Task<SimVoucher[]> GetSimVoucherInfoAsync()
        {
            var response = await RestService.GetAsync(string.Format(GetSimVouchers, Settings.Current.CurrentServiceId)).ConfigureAwait(false);
            return RestService.DeSerializeContent<SimVoucher []>(response);
        }

        public static async Task<(RestStatusCode RestCode, SimPurchasableVoucher [] Vouchers)> GetSimPurchasableVouchersAsync()
        {
            var response = await RestService.GetAsync(string.Format(GetSimPurchasableVouchers, Settings.Current.CurrentServiceId)).ConfigureAwait(false);
            return (response.StatusCode, RestService.DeSerializeContent<SimPurchasableVoucher []>(response));
        }

        public static async Task<(RestStatusCode RestCode, SimVoucherPaymentOptions [] Options)> GetSimVouchersPaymentOptionsAsync()
        {
            var response = await RestService.GetAsync(string.Format(GetSimVouchersPaymentOptions, Settings.Current.CurrentServiceId)).ConfigureAwait(false);
            return (response.StatusCode, RestService.DeSerializeContent<SimVoucherPaymentOptions []>(response));
        }

        /// <summary>
        /// Buys a voucher for the current service. The single payment-data object is wrapped in a
        /// one-element array under "paymentData". The raw response is returned so the caller can
        /// read status and content, and the request uses the MaximumTimeout client.
        /// </summary>
        public static async Task<RestResponseMessage> SimPurchaseVoucherAsync(string voucherCode, int paymentType, int paymentOption, SimVoucherPaymentData paymentData)
        {
            var query = new {
                serviceId = Settings.Current.CurrentServiceId,
                voucherCode,
                paymentType,
                paymentOption,
                paymentData = new [] {
                    paymentData
                }
            };

            using var httpClient = RestService.CreateHttpClientInstance(PelteTixApi.MaximumTimeout, Settings.Current.SessionToken);
            return await RestService.PostAsync(SimPurchaseVoucher, query, httpClient).ConfigureAwait(false);
        }

        /// <summary>
        /// Registers this install for push notifications under the current session. With no stored
        /// session token it returns true without any request, so "true" means either registered or
        /// nothing to do.
        /// </summary>
        public static async Task<bool> RegisterPushAsync(string pushId)
        {
            var token = Settings.Current.SessionToken;

            if (token == null)
            {
                return true;
            }

            var platformSpecific = PlatformSpecific.Current;
            var body = new {
                pushId,
                language = Translator.CurrentLanguage,
                type = Xamarin.Forms.Device.RuntimePlatform == Xamarin.Forms.Device.Android ? PlatformOS.Android : PlatformOS.Ios,
                appId = platformSpecific.GetApplicationId(),
                additionalInfo = $"Model: {DeviceInfo.Model}, {DeviceInfo.Platform}: {DeviceInfo.Version}, Format: {DeviceInfo.Idiom}, APP: {platformSpecific.GetBundleName()} {platformSpecific.GetApplicationFullVersion()}",
            };
            using var httpClient = RestService.CreateHttpClientInstance(PelteTixApi.DefaultTimeout, token);
            var response = await RestService.PutAsync(PushRegistration, body, httpClient).ConfigureAwait(false);
            return response.IsSuccessStatusCode;
        }

        /// <summary>
        /// Deregisters by pushId in the path and reports only whether the status was a success.
        /// </summary>
        public static async Task<bool> DeregisterPushAsync(string pushId)
        {
            var response = await RestService.DeleteAsync(string.Format(PushDeregistration, pushId)).ConfigureAwait(false);
            return response.IsSuccessStatusCode;
        }

        /// <summary>
        /// Starts password recovery for an email address. Conflict is reported as Ok, the same as a
        /// success status; NotFound is reported separately so the caller can say the address is
        /// unknown.
        /// </summary>
        public static async Task<PasswordRecoveryRequestResult> RecoverPasswordAsync(string mailAddress)
        {
            var query = new {
                email = mailAddress,
                language = Translator.CurrentLanguage,
                enterpriseKey = PelteTixApi.EnterpriseKey
            };
            var response = await RestService.PostAsync(RecoverPassword, query).ConfigureAwait(false);
            switch (response.StatusCode)
            {
                case RestStatusCode.Ok:
                case RestStatusCode.NoContent:
                    return PasswordRecoveryRequestResult.Ok;
                case RestStatusCode.Conflict:
                    return PasswordRecoveryRequestResult.Ok;
                case RestStatusCode.NotFound:
                    return PasswordRecoveryRequestResult.NotFound;
                case RestStatusCode.Timeout:
                    return PasswordRecoveryRequestResult.Timeout;
                default:
                    return PasswordRecoveryRequestResult.UnexpectedError;
            }
        }

        /// <summary>
        /// Completes a reset with the emailed code, sent as "token". Ok, NoContent and Accepted all
        /// count as success. Unauthorized is read as a wrong or expired code.
        /// </summary>
        public static async Task<PasswordRecoveryResult> ResetPasswordAsync(string code, string user, string password)
        {
            var query = new {
                password,
                token = code,
                email = user,
                enterpriseKey = PelteTixApi.EnterpriseKey
            };

            var response = await RestService.PostAsync(PasswordReset, query).ConfigureAwait(false);
            switch (response.StatusCode)
            {
                case RestStatusCode.Ok:
                case RestStatusCode.NoContent:
                case RestStatusCode.Accepted:
                    return PasswordRecoveryResult.Ok;
                case RestStatusCode.Unauthorized:
                    return PasswordRecoveryResult.BadCode;
                case RestStatusCode.Timeout:
                    return PasswordRecoveryResult.Timeout;
                default:
                    return PasswordRecoveryResult.UnexpectedError;
            }
        }

        /// <summary>
        /// The old password is sent under "password". A Forbidden reply is read as that password
        /// being wrong.
        /// </summary>
        public static async Task<ChangePasswordResult> ChangePasswordAsync(string oldPassword, string newPassword)
        {
            var query = new {
                password = oldPassword,
                newPassword
            };
            var response = await RestService.PostAsync(ChangePassword, query).ConfigureAwait(false);
            switch (response.StatusCode)
            {
                case RestStatusCode.Ok:
                case RestStatusCode.NoContent:
                    return ChangePasswordResult.Ok;
                case RestStatusCode.Forbidden:
                    return ChangePasswordResult.IncorrectPassword;
                case RestStatusCode.ServiceUnavailable:
                    return ChangePasswordResult.ServiceUnavailable;
                case RestStatusCode.Timeout:
                    return ChangePasswordResult.Timeout;
                default:
                    return ChangePasswordResult.UnexpectedError;
            }
        }

        /// <summary>
        /// Reads the speed limit of the current device from the raw body text. A non-success status
        /// or a body that does not parse as an int both give 0, so callers should check the
        /// returned status before treating 0 as "no limit".
        /// </summary>
        public static async Task<(RestStatusCode, int)> GetSpeedLimitAsync()
        {
            var response = await RestService.GetAsync(string.Format(GetSpeedLimit, Settings.Current.CurrentDeviceId)).ConfigureAwait(false);
            var speed = response.IsSuccessStatusCode
                ? int.TryParse(response.Content, out int r) ? r : 0
                : 0;
            return (response.StatusCode, speed);
        }

        /// <summary>
        /// The device id comes from Settings; only the status code is returned.
        /// </summary>
        public static async Task<RestStatusCode> UpdateSpeedLimitAsync(int speedLimit)
        {
            var response = await RestService.PostAsync(UpdateSpeedLimit, new {
                deviceId = Settings.Current.CurrentDeviceId,
                speedLimit = speedLimit
            }).ConfigureAwait(false);
            return response.StatusCode;
        }

        public static async Task<(RestStatusCode, ServiceStatusData)> GetServiceStatusAsync()
        {
            var response = await RestService.GetAsync(string.Format(GetServiceStatus, Settings.Current.CurrentServiceId)).ConfigureAwait(false);
            return (response.StatusCode, RestService.DeSerializeContent<ServiceStatusData>(response));
        }

        /// <summary>
        /// Gets whether a device is associated with the current service. When the reply cannot be
        /// deserialized, Status falls back to NotAssociated. The status code is the only way to
        /// tell that fallback from a real NotAssociated answer.
        /// </summary>
        public static async Task<(RestStatusCode, DeviceAssociationStatus)> GetAssociationStatusAsync()
        {
            var response = await RestService.GetAsync(string.Format(GetAssociationStatus, Settings.Current.CurrentServiceId)).ConfigureAwait(false);
            return (response.StatusCode, RestService.DeSerializeContent<AssociationStatusResponse>(response)?.Status ?? DeviceAssociationStatus.NotAssociated);
        }

        public static async Task<(RestStatusCode, DeviceUsageHours)> GetUsageHoursAsync()
        {
            var response = await RestService.GetAsync(string.Format(GetUsageHours, Settings.Current.CurrentDeviceId)).ConfigureAwait(false);
            return (response.StatusCode, RestService.DeSerializeContent<DeviceUsageHours>(response));
        }

        /// <summary>
        /// Copies every day's flag and start/end values from the given zones, plus the time zone,
        /// into the update body, and adds the current device id. Every day is sent on each call,
        /// not only the ones that changed.
        /// </summary>
        public static async Task<RestStatusCode> UpdateUsageHoursAsync(DeviceUsageHours zones)
        {
            var body = new UpdateDeviceUsageHours {
                DeviceId = Settings.Current.CurrentDeviceId,
                TimeZone = zones.TimeZone,
                Monday = zones.Monday,
                MondayEnd = zones.MondayEnd,
                MondayStart = zones.MondayStart,
                Tuesday = zones.Tuesday,
                TuesdayEnd = zones.TuesdayEnd,
                TuesdayStart = zones.TuesdayStart,
                Wednesday = zones.Wednesday,
                WednesdayEnd = zones.WednesdayEnd,
                WednesdayStart = zones.WednesdayStart,
                Thursday = zones.Thursday,
                ThursdayEnd = zones.ThursdayEnd,
                ThursdayStart = zones.ThursdayStart,
                Friday = zones.Friday,
                FridayEnd = zones.FridayEnd,
                FridayStart = zones.FridayStart,
                Saturday = zones.Saturday,
                SaturdayEnd = zones.SaturdayEnd,
                SaturdayStart = zones.SaturdayStart,
                Sunday = zones.Sunday,
                SundayEnd = zones.SundayEnd,
                SundayStart = zones.SundayStart
            };
            var response = await RestService.PostAsync(UpdateUsageHours, body).ConfigureAwait(false);
            return response.StatusCode;
        }

        public static async Task<CarInformation> GetActiveVehicleInformationAsync()
        {
            var response = await RestService.GetAsync(string.Format(GetActiveVehicleInformation, Settings.Current.CurrentServiceId)).ConfigureAwait(false);
            return RestService.DeSerializeContent<CarInformation>(response);
        }

        /// <summary>
        /// Shared sender for all active-vehicle updates. Any body shape goes to the same endpoint,
        /// and only the status code comes back.
        /// </summary>
        static async Task<RestStatusCode> UpdateActiveVehicleInformationAsync(object body)
        {
            var response = await RestService.PostAsync(UpdateActiveVehicleInformation, body).ConfigureAwait(false);
            return response.StatusCode;
        }

        /// <summary>
        /// Sends only the fields that differ between car and oldCar. oldCar must not be null, since
        /// its members are read after the Equals check. When Equals reports them equal, Ok is
        /// returned without a request.
        /// </summary>
        public static async Task<RestStatusCode> UpdateActiveVehicleInformationAsync(CarInfoModel car, CarInfoModel oldCar)
        {
            if (car.Equals(oldCar))
            {
                return RestStatusCode.Ok;
            }

            // ServiceId is always the first entry, so a dictionary with Count 1 at the end means
            // no field changed.
            var data = new Dictionary<string, object> {
                { "ServiceId", Settings.Current.CurrentServiceId }
            };

            var changeModel = false;
            string maker = null;
            string model = null;
            int? year = null;
            long? obdMakerId = null;
            long? obdModelId = null;
            long? obdYearId = null;
            // A positive YearId means the car was picked from the OBD catalogue. The model then
            // counts as changed only when YearId differs, and brand, model or year text is
            // ignored. Otherwise the free-text brand, model and year are compared.
            if (car.YearId > 0)
            {
                if (car.YearId != oldCar.YearId)
                {
                    obdMakerId = car.BrandId;
                    obdModelId = car.ModelId;
                    obdYearId = car.YearId;
                    changeModel = true;
                }
            }
            else if (car.Brand != oldCar.Brand || car.Model != oldCar.Model || car.Year != oldCar.Year)
            {
                maker = car.Brand;
                model = car.Model;
                year = car.Year;
                changeModel = true;
            }
            // When the model changed, all six model keys are sent together; the three from the
            // branch not taken are null. For example, an OBD pick sends Maker, Model and
            // ManufacturingYear as null.
            if (changeModel)
            {
                data.Add("Maker", maker);
                data.Add("Model", model);
                data.Add("ManufacturingYear", year);
                data.Add("OBDMakerId", obdMakerId);
                data.Add("OBDModelId", obdModelId);
                data.Add("OBDYearId", obdYearId);
            }
            if (car.LicensePlate != oldCar.LicensePlate)
            {
                data.Add("Plate", car.LicensePlate);
            }
            if (car.FuelType != oldCar.FuelType)
            {
                data.Add("FuelType", (int)car.FuelType);
            }
            if (car.InsuranceType != oldCar.InsuranceType)
            {
                data.Add("InsuranceType", (int)car.InsuranceType);
            }
            if (car.InsuranceCompany != oldCar.InsuranceCompany)
            {
                data.Add("InsuranceCompany", car.InsuranceCompany);
            }
            // InsuranceExpiration is a month number; 0 or less sends null.
            if (car.InsuranceExpiration != oldCar.InsuranceExpiration)
            {
                // A positive value becomes the 15th of that month, in this year if the month is
                // still ahead, else next year. With today in May, 7 gives 15 July this year, and 3
                // or 5 gives 15 March or 15 May next year. Values above 12 make the DateTime
                // constructor throw.
                data.Add("InsuranceExpirationDate", car.InsuranceExpiration > 0 ? (long?) TimeHelper.Timestamp(new DateTime(DateTime.Today.Year + (car.InsuranceExpiration <= DateTime.Today.Month ? 1 : 0), car.InsuranceExpiration, 15)): null);
            }
            if (car.Mileage != oldCar.Mileage)
            {
                data.Add("Mileage", car.Mileage);
            }

            // The last step awaits without ConfigureAwait; the early return for an unchanged car
            // sends nothing.
            return data.Count == 1 ? RestStatusCode.Ok : await UpdateActiveVehicleInformationAsync(data);
        }

        /// <summary>
        /// Sends fuel and insurance fields unconditionally, without comparing them to earlier
        /// values. The expiration month is turned into a date the same way as in
        /// UpdateActiveVehicleInformationAsync, so 0 sends null and values above 12 throw.
        /// </summary>
        public static async Task<RestStatusCode> UpdateActiveVehicleBasicInformationAsync(FuelType fuelType, InsuranceType insuranceType, string insuranceCompany, int insuranceExpiration)
        {
            var data = new {
                ServiceId = Settings.Current.CurrentServiceId,
                FuelType = (int)fuelType,
                InsuranceType = (int)insuranceType,
                InsuranceCompany = insuranceCompany,
                InsuranceExpirationDate = insuranceExpiration > 0 ? (long?) TimeHelper.Timestamp(new DateTime(DateTime.Today.Year + (insuranceExpiration <= DateTime.Today.Month ? 1 : 0), insuranceExpiration, 15)): null
            };

            return await UpdateActiveVehicleInformationAsync(data);
        }

        /// <summary>
        /// A null date sends vtiDate as null; otherwise it goes through TimeHelper.Timestamp.
        /// </summary>
        public static async Task<RestStatusCode> UpdateActiveVehicleVtiDateAsync(DateTime? date)
        {
            var data = new {
                ServiceId = Settings.Current.CurrentServiceId,
                vtiDate = date == null ? null : (long?) TimeHelper.Timestamp(date.Value)
            };

            return await UpdateActiveVehicleInformationAsync(data);
        }

        /// <summary>
        /// Registers the active vehicle. With no catalogue Year selected, the manual maker, model
        /// and year text are used, and a year that fails to parse is sent as null. Otherwise the
        /// catalogue ids are used, which needs Maker and Model to be non-null too. The plate is
        /// sent either way.
        /// </summary>
        public static async Task<RestStatusCode> CreateActiveVehicleInformationAsync(CarRegistrationModel car)
        {
           string maker = null;
            string model = null;
            int? year = null;
            long? obdMakerId = null;
            long? obdModelId = null;
            long? obdYearId = null;
            if (car.Year == null)
            {
                maker = car.MakerManual;
                model = car.ModelManual;
                year = int.TryParse(car.YearManual, out var y) ? y : (int?)null;
            }
            else
            {
                obdMakerId = car.Maker.Id;
                obdModelId = car.Model.Id;
                obdYearId = car.Year.Id;
            }

            var data = new {
                ServiceId = Settings.Current.CurrentServiceId,
                Maker = maker,
                Model = model,
                ManufacturingYear = year,
                OBDMakerId = obdMakerId,
                OBDModelId = obdModelId,
                OBDYearId = obdYearId,
                Plate = car.LicensePlate
            };

            return await UpdateActiveVehicleInformationAsync(data);
        }

        /// <summary>
        /// Turns an address into candidate locations; the current UI language goes with it so
        /// results can come back localised.
        /// </summary>
        public static async Task<Models.DirectGeocoding[]> DirectGeocodingAsync(string address)
        {
            var response = await RestService.PostAsync(DirectGeocoding, new {
                address = address,
                language = Translator.CurrentLanguage
            }).ConfigureAwait(false);
            return RestService.DeSerializeContent<Models.DirectGeocoding []>(response);
        }

        /// <summary>
        /// Latitude and longitude are passed through unchanged; the body keys are fixed by this
        /// anonymous object.
        /// </summary>
        public static async Task<Models.ReverseGeocoding> ReverseGeocodingAsync(double latitude, double longitude)
        {
            var response = await RestService.PostAsync(ReverseGeocoding, new {
                latitude = latitude,
                longitud = longitude,
                language = Translator.CurrentLanguage
            }).ConfigureAwait(false);
            return RestService.DeSerializeContent<Models.ReverseGeocoding>(response);
        }

        /// <summary>
        /// One method serves two endpoints: true queries gas stations and false queries car repair.
        /// The radius is passed to the server as given.
        /// </summary>
        public static async Task<NearbyPlace[]> NearbyPlacesAsync(bool gasStations, double latitude, double longitude, int radius)
        {
            var response = await RestService.PostAsync(gasStations ? NearbyGasStations : NearbyCarRepair, new {
                latitude = latitude,
                longitud = longitude,
                radius = radius,
                language = Translator.CurrentLanguage
            }).ConfigureAwait(false);
            return RestService.DeSerializeContent<NearbyPlace[]>(response);
        }

        /// <summary>
        /// Loads a route's outline. A success status loads the deserialized coordinate arrays into
        /// the result. Otherwise Calculating is set only for PreconditionFailed, so a caller can
        /// tell "still being built" from other failures, which leave the result in its default
        /// state.
        /// </summary>
        public static async Task<RoutePolygonResponse> GetRoutePolygonAsync(long routeId)
        {
            var result = new RoutePolygonResponse();
            var response = await RestService.GetAsync(string.Format(GetRoutePolygonArray, routeId), RestService.CreateHttpClientInstance(0, Settings.Current.SessionToken));
            if (response.IsSuccessStatusCode)
            {
                result.LoadPolygon(RestService.DeSerializeContent<double [][]>(response));
            }
            else
            {
                result.Calculating = response.StatusCode == RestStatusCode.PreconditionFailed;
            }
            return result;
        }

        /// <summary>
        /// A serviceId of 0 means the current service from Settings. The tuple echoes back the
        /// year, in the Quality slot, and the service id actually used, so callers that fire
        /// several of these can match each reply to its request.
        /// </summary>
        public static async Task<(QualityDataItem [], int Quality, long ServiceId)> QualityDataAsync(int year, long serviceId = 0)
        {
            if (serviceId == 0)
            {
                serviceId = Settings.Current.CurrentServiceId;
            }
            var response = await RestService.GetAsync(string.Format(GetQualityData, serviceId, year)).ConfigureAwait(false);
            return (RestService.DeSerializeContent<QualityDataItem []>(response), year, serviceId);
        }

        /// <summary>
        /// Keyed by the current device id, unlike QualityDataAsync, which uses a service id.
        /// </summary>
        public static async Task<QualitySummary> QualitySummaryAsync()
        {
            var response = await RestService.GetAsync(string.Format(GetQualitySummary, Settings.Current.CurrentDeviceId)).ConfigureAwait(false);
            return RestService.DeSerializeContent<QualitySummary>(response);
        }

        /// <summary>
        /// The vehicle catalogue is walked in order: makers, then models for a maker id, then years
        /// for a model id. Each step needs an id from the step before.
        /// </summary>
        public static async Task<VehicleMaker []> GetVehicleMakersAsync()
        {
            var response = await RestService.GetAsync(string.Format(GetVehicleMakers)).ConfigureAwait(false);
            return RestService.DeSerializeContent<VehicleMaker []>(response);
        }

        public static async Task<VehicleModel []> GetVehicleModelsAsync(long idMaker)
        {
            var response = await RestService.GetAsync(string.Format(GetVehicleModels, idMaker)).ConfigureAwait(false);
            return RestService.DeSerializeContent<VehicleModel []>(response);
        }

        public static async Task<VehicleYear []> GetVehicleYearsAsync(long idModel)
        {
            var response = await RestService.GetAsync(string.Format(GetVehicleYear, idModel)).ConfigureAwait(false);
            return RestService.DeSerializeContent<VehicleYear []>(response);
        }

        /// <summary>
        /// Takes a year id from GetVehicleYearsAsync and returns where the OBD port sits for that
        /// vehicle.
        /// </summary>
        public static async Task<ObdLocationInformation> GetObdLocationInfoAsync(long idYear)
        {
            var response = await RestService.GetAsync(string.Format(GetObdLocationInfo, idYear)).ConfigureAwait(false);
            return RestService.DeSerializeContent<ObdLocationInformation>(response);
        }

        /// <summary>
        /// Returns the raw response from GetRawAsync, so the caller reads the image bytes and
        /// status itself.
        /// </summary>
        public static async Task<RestResponseMessage> GetObdDiagramAsync(long positionId)
        {
            return await RestService.GetRawAsync(string.Format(GetObdDefaultImage, positionId)).ConfigureAwait(false);
        }

        /// <summary>
        /// Builds an absolute image URL by plain string concatenation, with the session token
        /// placed inside the path. If BaseAddress is null, the null-conditional yields null and the
        /// concatenation treats it as empty, leaving only the relative path. The template has no
        /// leading slash, so the joined URL is well formed only when the base ends with "/".
        /// </summary>
        public static string MarketingPromotionImageUrl(long imageId)
        {
            return RestService.HttpClient.BaseAddress?.ToString() + string.Format(MarketingPromotionImage, Settings.Current.SessionToken, imageId);
        }

        /// <summary>
        /// Lists promotions with paging. The order is fixed to "ReadPriorityDate" and the search
        /// text is always null. near is true exactly when a distance is given, and latitude and
        /// longitude are sent as given. onlyRedeemable is true by default and null when
        /// includeNonredeemable is set, which drops that filter.
        /// </summary>
        public static async Task<PromotionExcerpt[]> MarketingPromotionsAsync(int skip, int take, long[] tags = null, double? distance = null, double? latitude = null, double? longitude = null, bool includeNonredeemable  = false)
        {
            var response = await RestService.PostAsync(MarketingPromotionList, new {
                search = (object) null,
                tags,
                language = Translator.CurrentLanguage,
                order = "ReadPriorityDate",
                skip,
                take,
                places = false,
                near = distance.HasValue,
                distance,
                latitude,
                longitude,
                onlyRedeemable = includeNonredeemable ? (bool?) null : true
            }).ConfigureAwait(false);
            return RestService.DeSerializeContent<PromotionExcerpt []>(response);
        }

        /// <summary>
        /// The tags are fetched for the current UI language, which fills the single path slot.
        /// </summary>
        public static async Task<PromotionTag[]> MarketingPromotionsTags()
        {
            var response = await RestService.GetAsync(string.Format(MarketingPromotionTags, Translator.CurrentLanguage)).ConfigureAwait(false);
            return RestService.DeSerializeContent<PromotionTag[]>(response);
        }

        /// <summary>
        /// Returns the ids of new promotions along with the status code. The redeemable filter
        /// works as in MarketingPromotionsAsync.
        /// </summary>
        public static async Task<(RestStatusCode RestCode, long [] NewNotifications)> MarketingNewPromotionsAsync(bool includeNonredeemable  = false)
        {
            var response = await RestService.PostAsync(MarketingNewPromotions, new {
                onlyRedeemable = includeNonredeemable ? (bool?) null : true
            }).ConfigureAwait(false);
            return (response.StatusCode, RestService.DeSerializeContent<long []>(response));
        }

        /// <summary>
        /// participants is materialised with ToArray, so a null sequence throws
        /// ArgumentNullException before any request is sent.
        /// </summary>
        public static async Task<RestStatusCode> MarketingMarkPromotionsAsRead(IEnumerable<long> participants)
        {
            var response = await RestService.PostAsync(MarketingPromotionsMarkAsRead, new {
                participants = participants.ToArray()
            }).ConfigureAwait(false);
            return response.StatusCode;
        }

        public static async Task<(RestStatusCode RestCode, PromotionDetails PromotionDetails)> MarketingPromotionDetailsAsync(long participantId, long notificationId = 0)
        {
            // notificationId > 0 picks the three-slot template; otherwise the two-slot template is
            // used and string.Format ignores the extra argument. For example, participant 42 with
            // notification 0 gives ".../details/{language}/42".
            var response = await RestService.GetAsync(string.Format(notificationId > 0 ? MarketingPromotionDetailsWithNotification : MarketingPromotionDetails, Translator.CurrentLanguage, participantId, notificationId)).ConfigureAwait(false);
            return (response.StatusCode, RestService.DeSerializeContent<PromotionDetails>(response));
        }

        public static async Task<RestResponseMessage> MarketingLandingAsync(long participantId, long notificationId = 0)
        {
            // Same template choice as the details call, except that no language is part of the
            // path.
            return await RestService.GetAsync(string.Format(notificationId > 0 ? MarketingLandingWithNotification : MarketingLanding, participantId, notificationId)).ConfigureAwait(false);
        }

        public static async Task<RestResponseMessage> MarketingLeadAsync(long participantId, long notificationId = 0)
        {
            // With a notification the path carries participant, notification and language. Without
            // one it carries only the participant id, and the other two arguments are ignored by
            // string.Format.
            return await RestService.GetAsync(string.Format(notificationId > 0 ? MarketingLeadWithNotificationAndLanguage : MarketingLead, participantId, notificationId, Translator.CurrentLanguage)).ConfigureAwait(false);
        }

        /// <summary>
        /// Both sequences are materialised with ToArray, so neither may be null. The language is
        /// added so the server can pick an advertisement for it.
        /// </summary>
        public static async Task<Advertisement> MarketingGetAdvertisementAsync(IEnumerable<string> groups, IEnumerable<string> formats)
        {
            var body = new {
                language = Translator.CurrentLanguage,
                groups = groups.ToArray(),
                formats = formats.ToArray()
            };

            var response = await RestService.PostAsync(MarketingGetAdvertisement, body).ConfigureAwait(false);
            return RestService.DeSerializeContent<Advertisement>(response);
        }

        /// <summary>
        /// Reports a click on an advertisement in a given format; only the status code comes back.
        /// </summary>
        public static async Task<RestStatusCode> MarketingAdvertisementLandingAsync(long advertisementId, string formatCode)
        {
            var body = new {
                advertisementId,
                formatCode
            };
            var response = await RestService.PostAsync(MarketingAdvertisementLanding, body).ConfigureAwait(false);
            return response.StatusCode;
        }

        /// <summary>
        /// Checkups belong to the current vehicle id, a separate setting from the service and
        /// device ids used elsewhere.
        /// </summary>
        public static async Task<Checkup[]> GetVehicleCheckupsAsync()
        {
            var response = await RestService.GetAsync(string.Format(VehicleCheckups, Settings.Current.CurrentVehicleId)).ConfigureAwait(false);
            return RestService.DeSerializeContent<Checkup[]>(response);
        }

        /// <summary>
        /// Creates a checkup with a PUT for the current vehicle. A custom name is kept only for
        /// CheckupType.Other and dropped to null for every other type.
        /// </summary>
        public static async Task<RestStatusCode> CreateVehicleCheckupAsync(CheckupType type, string name, int? kilometers, DateTime? date)
        {
            var data = new CheckupUpdate {
                VehicleId = Settings.Current.CurrentVehicleId,
                Type = type,
                Name = type == CheckupType.Other ? name : null,
                Date = date,
                Kilometers = kilometers
            };
            var response = await RestService.PutAsync(VehicleCheckup, data).ConfigureAwait(false);
            return response.StatusCode;
        }
        /// <summary>
        /// Updates a checkup with a POST, found by its id; VehicleId is left unset. The same rule
        /// applies to the name: kept only for Other.
        /// </summary>
        public static async Task<RestStatusCode> UpdateVehicleCheckupAsync(long id, CheckupType type, string name, int? kilometers, DateTime? date)
        {
            var data = new CheckupUpdate {
                Id = id,
                Type = type,
                Name = type == CheckupType.Other ? name : null,
                Date = date,
                Kilometers = kilometers
            };
            var response = await RestService.PostAsync(VehicleCheckup, data).ConfigureAwait(false);
            return response.StatusCode;
        }

        public static async Task<RestStatusCode> DeleteVehicleCheckupAsync(long id)
        {
            var response = await RestService.DeleteAsync(string.Format(VehicleCheckupDelete, id)).ConfigureAwait(false);
            return response.StatusCode;
        }

        /// <summary>
        /// The status is sent as the enum member's name string, not its number, so renaming an enum
        /// member changes what the server receives.
        /// </summary>
        public static async Task<RestStatusCode> UpdateVehicleCheckupStatusAsync(long id, CheckupStatus status)
        {
            var data = new {
                id,
                status = status.ToString()
            };
            var response = await RestService.PostAsync(VehicleCheckupStatusUpdate, data).ConfigureAwait(false);
            return response.StatusCode;
        }

        /// <summary>
        /// Lists only pending invitations sent from the current service.
        /// </summary>
        public static async Task<Invitation[]> ListInvitationsSentAsync()
        {
            var data = new {
                ServiceId = Settings.Current.CurrentServiceId,
                status = (int)InvitationStatus.Pending
            };

            var response = await RestService.PostAsync(ListInvitationsSent, data).ConfigureAwait(false);
            return RestService.DeSerializeContent<Invitation[]>(response);
        }

        /// <summary>
        /// channel is sent as the enum's integer value, and value is the address or number for that
        /// channel. The raw response is returned so the caller can read error details.
        /// </summary>
        public static async Task<RestResponseMessage> CreateInvitationAsync(string value, InvitationChannel channel)
        {
            var data = new {
                ServiceId = Settings.Current.CurrentServiceId,
                channel = (int)channel,
                value
            };

            return await RestService.PutAsync(CreateInvitation, data).ConfigureAwait(false);
        }

        /// <summary>
        /// Revoking deletes a sent invitation by id; only the status code is returned.
        /// </summary>
        public static async Task<RestStatusCode> RevokeInvitationAsync(long id)
        {
            var response = await RestService.DeleteAsync(string.Format(RevokeInvitation, id)).ConfigureAwait(false);
            return response.StatusCode;
        }

        /// <summary>
        /// Accepting posts the received invitation's id in the body rather than the path.
        /// </summary>
        public static async Task<RestStatusCode> AcceptInvitationAsync(long id)
        {
            var data = new {
                id
            };

            var response = await RestService.PostAsync(AcceptInvitation, data).ConfigureAwait(false);
            return response.StatusCode;
        }

        /// <summary>
        /// A plain GET with no parameters; the reply is deserialized into the list of insurers.
        /// </summary>
        public static async Task<InsuranceCompany[]> GetInsuranceCompaniesAsync()
        {
            var response = await RestService.GetAsync(InsuranceCompanies).ConfigureAwait(false);
            return RestService.DeSerializeContent<InsuranceCompany []>(response);
        }

        /// <summary>
        /// Records app usage for the current service. type is passed through as an int, and hits
        /// defaults to 1 so a single call counts one use.
        /// </summary>
        public static async Task<RestStatusCode> AppUsageAsync(int type, int hits = 1)
        {
            var data = new {
                serviceId = Settings.Current.CurrentServiceId,
                type,
                hits
            };

            var response = await RestService.PutAsync(AppUsage, data).ConfigureAwait(false);
            return response.StatusCode;
        }
    }
}
