/*
 * Keeps five cached status items current around a periodic heartbeat: service status, serious
 * failures count, device Wi-Fi, checkups and new promotions. StartHeartbeat schedules a platform
 * timer, and each tick notifies IHeartbeatAware pages and binding contexts in the navigation
 * stack, then Heartbeat subscribers. Each Update…Async method returns its item untouched until
 * CanRefresh allows a request; otherwise it queries DataStorage, fills the item and writes it
 * through DiskCacheService. LoadCacheAsync restores all five from disk. An Unauthorized reply sets
 * SessionInvalidated, which ends the timer on its next tick, and logging out discards the
 * singleton.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.HereMaps;
using PelteTix.Helpers;
using PelteTix.Interfaces;
using PelteTix.Models;

namespace PelteTix.Services
{
	public class HeartbeatService
	{
		/// <summary>
		/// Singleton, cleared on logout; the timer callback also treats a null value as the signal
		/// to stop.
		/// </summary>
		private static HeartbeatService _instance;
		/// <summary>
		/// Serializes StartHeartbeat so two concurrent calls cannot schedule two timers.
		/// </summary>
		private readonly object _startHeartbeatLock = new object();
		/// <summary>
		/// Guards _inHeartbeat and _sessionInvalidated, which the timer thread, OnHeartbeat and the
		/// Update methods all touch.
		/// </summary>
		private readonly object _inHeartbeatLocker = new object();
		/// <summary>
		/// True while a timer is scheduled; only the timer callback resets it, when it stops.
		/// </summary>
		private bool _heartbeatRunning;
		private bool _sessionInvalidated;
		private bool _inHeartbeat;

		public static HeartbeatService Current
		{
			get
			{
				return _instance ?? (_instance = new HeartbeatService());
			}
		}

		public ServiceStatus ServiceStatus { get; } = new ServiceStatus(Tenant.ServiceStatusRefreshInterval);
		public FailuresCountStatus FailuresCountStatus { get; } = new FailuresCountStatus(Tenant.FailuresCountRefreshInterval);
		public DeviceWifiStatus DeviceWifiStatus { get; } = new DeviceWifiStatus(Tenant.WifiRefreshInterval);
		public VehicleCheckups VehicleCheckups { get; } = new VehicleCheckups(Tenant.CheckupsRefreshInterval);
		public NewPromotions NewPromotions { get; } = new NewPromotions(Tenant.NewPromotionsRefreshInterval);
		/// <summary>
		/// Raised on every heartbeat after the pages in the navigation stack have been notified.
		/// </summary>
		public event EventHandler Heartbeat;

		/// <summary>
		/// Set when a request answers Unauthorized; read by the timer callback to stop the
		/// heartbeat and by OnHeartbeat to skip ticks.
		/// </summary>
		public bool SessionInvalidated
		{
			get
			{
				lock (_inHeartbeatLocker)
					return _sessionInvalidated;
			}

			set
			{
				lock (_inHeartbeatLocker)
					_sessionInvalidated = value;
			}
		}

		private HeartbeatService()
		{
			// Restarts the heartbeat each time the app returns to the foreground.
			App.Current.Resume += OnResume;
			// On logout the instance detaches from Resume and drops the singleton, so the next
			// Current builds fresh status items and the running timer stops on its next tick.
			MessagingService.Current.Subscribe<SessionMessage>(MessageKey.LoggedOut, (m, s) =>
			{
				App.Current.Resume -= OnResume;
				_instance = null;
			});
		}

		public void StartHeartbeat()
		{
			lock (_startHeartbeatLock)
			{
				// Clearing the flag first lets a restart after an invalidated session run again.
				SessionInvalidated = false;
				// At most one timer runs, and nothing starts while the app is in the background or
				// no user is logged in.
				if (!_heartbeatRunning && !App.Background && SessionManager.IsLoggedIn)
				{
					_heartbeatRunning = true;
					Device.StartTimer(Tenant.HeartbeatInterval, () =>
					{
						// Returning true keeps the timer alive; logout, backgrounding, a discarded
						// singleton or an invalidated session each end it.
						if (!(_instance == null || App.Background || !SessionManager.IsLoggedIn) && !SessionInvalidated)
						{
							OnHeartbeat();
							return true;
						}
						// Reports an invalidated session only while a user is still logged in.
						if (SessionInvalidated && SessionManager.IsLoggedIn)
							SessionManager.OnSessionInvalidated();
						// Resetting both flags lets a later StartHeartbeat, e.g. from OnResume,
						// schedule a new timer.
						_heartbeatRunning = false;
						SessionInvalidated = false;
						return false;
					});
					// Fires one heartbeat immediately instead of waiting a full interval for the
					// first tick.
					OnHeartbeat();
				}
			}
		}

		public async Task LoadCacheAsync()
		{
			// Reads all five caches in parallel; Task.WhenAll keeps argument order, so items[0] is
			// ServiceStatus and items[4] NewPromotions. Missing or unreadable entries arrive as
			// null.
			var items = await Task.WhenAll(DiskCacheService.RetrieveHeartbeatItemFromCache(typeof(ServiceStatus)),
				DiskCacheService.RetrieveHeartbeatItemFromCache(typeof(FailuresCountStatus)),
				DiskCacheService.RetrieveHeartbeatItemFromCache(typeof(DeviceWifiStatus)),
				DiskCacheService.RetrieveHeartbeatItemFromCache(typeof(VehicleCheckups)),
				DiskCacheService.RetrieveHeartbeatItemFromCache(typeof(NewPromotions)));

			ServiceStatus.RestoreFromCache(items[0]);
			FailuresCountStatus.RestoreFromCache(items[1]);
			DeviceWifiStatus.RestoreFromCache(items[2]);
			VehicleCheckups.RestoreFromCache(items[3]);
			NewPromotions.RestoreFromCache(items[4]);
		}

		public async Task<ServiceStatus> UpdateServiceStatusAsync()
		{
			var serviceStatus = ServiceStatus;
			// When CanRefresh refuses, the current, possibly cache-restored item is returned
			// without a request; the other Update methods follow the same gate.
			if (!serviceStatus.CanRefresh)
				return serviceStatus;

			// Date holds DateTime.MaxValue for the whole request and is stamped with the current
			// time once the reply arrives, whatever its outcome.
			serviceStatus.Date = DateTime.MaxValue;
			var tupla = await DataStorage.GetServiceStatusAsync();
			var restResponse = tupla.Item1;
			var data = tupla.Item2;
			serviceStatus.Date = DateTime.Now;

			// A missing LastEvent counts as an error just like a failed status; previous field
			// values stay untouched and nothing is cached.
			if (restResponse != RestStatusCode.Ok || data?.LastEvent == null)
			{
				serviceStatus.HasError = true;
				// Unauthorized also marks the session invalid, which stops the heartbeat timer on
				// its next tick.
				if (restResponse == RestStatusCode.Unauthorized)
					SessionInvalidated = true;
			}
			else
			{
				var lastEvent = data.LastEvent;
				// Reverse geocoding runs only when the position changed, and this comparison must
				// happen before Latitude and Longitude are overwritten below.
				if (serviceStatus.Latitude != lastEvent.Latitude || serviceStatus.Longitude != lastEvent.Longitude)
				{
					try
					{
						var geocodeTupla = await PlacesSearch.ReverseGeocodeRequest(new GeoCoordinates(lastEvent.Latitude, lastEvent.Longitude), ReverseGeocodeMode.RetrieveAddresses, 0d).ExecuteAsync();
						var place = geocodeTupla.Item1;
						// Any geocode error or exception blanks both addresses rather than keeping
						// those of the old position.
						if (geocodeTupla.Item2 == RequestError.None)
						{
							serviceStatus.FullAddress = place.Address.FormattedAddress;
							serviceStatus.ShortAddress = place.Address.Street;
						}
						else
							serviceStatus.FullAddress = serviceStatus.ShortAddress = "";
					}
					catch (Exception)
					{
						Debugger.Break();
						serviceStatus.FullAddress = serviceStatus.ShortAddress = "";
					}
				}
				serviceStatus.IsEmpty = false;
				serviceStatus.HasError = false;
				serviceStatus.DeviceStatus = data.DeviceStatus;
				serviceStatus.LastReception = data.LastReception;
				serviceStatus.DisconnectionDate = data.DisconnectionDate;
				serviceStatus.AnomalousVinDate = data.AnomalousVinDate;
				serviceStatus.TotalMileage = data.TotalMileage;
				serviceStatus.MovementDate = lastEvent.Date;
				serviceStatus.Latitude = lastEvent.Latitude;
				serviceStatus.Longitude = lastEvent.Longitude;
				serviceStatus.Speed = lastEvent.Speed;
				// Device status decides first; only a device that is neither disconnected-like nor
				// flagged for an anomalous VIN is classified by its last event.
				switch (data.DeviceStatus)
				{
					case DeviceStatus.NotActivated:
					case DeviceStatus.Disconnected:
					case DeviceStatus.NoSignal:
						serviceStatus.MovementStatus = VehicleMovementStatus.Disconnected;
						// For a disconnected device, the disconnection time is shown as last
						// reception when known, else LastReception.
						serviceStatus.LastReception = data.DisconnectionDate ?? data.LastReception;
						break;
					case DeviceStatus.AnomalousVin:
						serviceStatus.MovementStatus = VehicleMovementStatus.AnomalousVin;
						serviceStatus.LastReception = data.LastReception;
						break;
					default:
						serviceStatus.LastReception = data.LastReception;
						switch (lastEvent.Type)
						{
							case EventType.TowOBD:
								serviceStatus.MovementStatus = VehicleMovementStatus.Towed;
								break;
							case EventType.MovementOBD:
							case EventType.PowerOnOBD:
								// A movement or power-on event older than
								// LastEventDisconnectTimeout means NoSignal regardless of speed;
								// with a 30-minute timeout, an event 45 minutes old at speed 60
								// gives NoSignal.
								if ((DateTime.Now - lastEvent.Date) > Tenant.LastEventDisconnectTimeout)
									serviceStatus.MovementStatus = VehicleMovementStatus.NoSignal;
								else if (lastEvent.Speed > 0)
									serviceStatus.MovementStatus = VehicleMovementStatus.Moving;
								else
									serviceStatus.MovementStatus = VehicleMovementStatus.Stopped;
								break;
							case EventType.PowerOffOBD:
								serviceStatus.MovementStatus = VehicleMovementStatus.PowerOff;
								break;
							default:
								serviceStatus.MovementStatus = VehicleMovementStatus.Unknown;
								break;
						}
						break;
				}
				// Only a successful update reaches the disk cache.
				await DiskCacheService.UpdateHeartbeatItemCache(serviceStatus);
			}

			return serviceStatus;
		}

		public async Task<FailuresCountStatus> UpdateFailuresCountStatusAsync()
		{
			var failuresCountStatus = FailuresCountStatus;
			// An incompatible device never hits the server: the first call marks the item filled
			// with SeriousCount -1, and later calls return it unchanged.
			if (Settings.Current.CurrentDevice?.Incompatible ?? false)
			{
				if (failuresCountStatus.IsEmpty)
				{
					failuresCountStatus.IsEmpty = false;
					failuresCountStatus.HasError = false;
					failuresCountStatus.SeriousCount = -1;
				}
				return failuresCountStatus;
			}

			if (!failuresCountStatus.CanRefresh)
				return failuresCountStatus;

			failuresCountStatus.Date = DateTime.MaxValue;
			var tupla = await DataStorage.CountSeriousFailuresAsync();
			var restResponse = tupla.Item1;
			var serious = tupla.Item2;
			failuresCountStatus.Date = DateTime.Now;
			// NoContent counts as success, taking the count from the reply as is.
			switch (restResponse)
			{
				case RestStatusCode.Ok:
				case RestStatusCode.NoContent:
					failuresCountStatus.IsEmpty = false;
					failuresCountStatus.HasError = false;
					failuresCountStatus.SeriousCount = serious;
					await DiskCacheService.UpdateHeartbeatItemCache(failuresCountStatus);
					break;
				default:
					failuresCountStatus.HasError = true;
					if (restResponse == RestStatusCode.Unauthorized)
						SessionInvalidated = true;
					break;
			}

			return failuresCountStatus;
		}

		public async Task<DeviceWifiStatus> UpdateDeviceWifiStatusAsync()
		{
			var deviceWifiStatus = DeviceWifiStatus;
			if (!deviceWifiStatus.CanRefresh)
				return deviceWifiStatus;

			deviceWifiStatus.Date = DateTime.MaxValue;
			// Both branches leave totals and expiration in these locals, so the shared tail below
			// applies them only on success.
			var currentUsedData = 0.0;
			var dataSize = 0.0;
			DateTime? date = null;
			if (Settings.Current.CurrentService.WiFiType == ServiceWifiType.BillingIntegration)
			{
				// The voucher request starts before the Wi-Fi request is awaited, so both run
				// concurrently.
				var vouchersTask = DataStorage.GetSimVoucherInfoAsync();
				var wifiInfo = await DataStorage.GetDeviceWifiInfoAsync();
				var simVouchers = await vouchersTask;
				// Either reply missing is an error, and the item keeps its previous Wi-Fi data.
				if (wifiInfo == null || simVouchers == null)
					deviceWifiStatus.HasError = true;
				else
				{
					deviceWifiStatus.IsEmpty = false;
					deviceWifiStatus.HasError = false;
					deviceWifiStatus.Enabled = wifiInfo.Enabled;
					deviceWifiStatus.SSID = wifiInfo.SSID;
					var vouchers = simVouchers.ToList();
					vouchers.Sort();
					// Totals sum over all vouchers: with 100 total/40 remaining and 50/50,
					// dataSize is 150 and used data 60. The expiration becomes the latest among
					// recurrent vouchers only and stays null if none recur.
					foreach (var v in simVouchers)
					{
						dataSize += v.TotalData;
						currentUsedData += v.TotalData - v.RemainingData;
						if (v.Recurrent && (!date.HasValue || v.ExpirationDate > date))
							date = v.ExpirationDate;
					}
					deviceWifiStatus.Vouchers = vouchers;
				}
			}
			else
			{
				var deviceWifi = await DataStorage.GetDeviceWifiInfoAsync();
				if (deviceWifi == null)
					deviceWifiStatus.HasError = true;
				else
				{
					deviceWifiStatus.IsEmpty = false;
					deviceWifiStatus.HasError = false;
					deviceWifiStatus.Enabled = deviceWifi.Enabled;
					deviceWifiStatus.SSID = deviceWifi.SSID;
					deviceWifiStatus.Vouchers = null;
					// Server values are scaled by the multiplier twice; a multiplier of 10 turns a
					// DataSize of 3 into 300.
					dataSize = deviceWifi.DataSize * Tenant.UIDataKBMultiplier * Tenant.UIDataKBMultiplier;
					currentUsedData = deviceWifi.UsedData * Tenant.UIDataKBMultiplier * Tenant.UIDataKBMultiplier;
					date = deviceWifi.ExpirationDate;
				}
			}
			// The time is stamped even on error; only a successful reply updates expiration, sizes
			// and the cache.
			deviceWifiStatus.Date = DateTime.Now;
			if (!deviceWifiStatus.HasError)
			{
				deviceWifiStatus.ExpirationDate = date;
				deviceWifiStatus.SetDataSize(dataSize, currentUsedData);
				await DiskCacheService.UpdateHeartbeatItemCache(deviceWifiStatus);
			}
			return deviceWifiStatus;
		}

		public async Task<VehicleCheckups> UpdateVehicleCheckupsAsync()
		{
			var vehicleCheckups = VehicleCheckups;
			if (!vehicleCheckups.CanRefresh)
				return vehicleCheckups;

			vehicleCheckups.Date = DateTime.MaxValue;
			var serverCheckups = await DataStorage.GetVehicleCheckupsAsync();
			vehicleCheckups.Date = DateTime.Now;

			if (serverCheckups == null)
				vehicleCheckups.HasError = true;
			else
			{
				vehicleCheckups.IsEmpty = false;
				vehicleCheckups.HasError = false;
				var triggered = false;
				// Mileage comes from the service status when it holds valid data, else from the
				// device settings, else 0, and is truncated to int for each CheckupModel.
				var mileage = ServiceStatus.IsEmpty || ServiceStatus.HasError ? (Settings.Current.CurrentDevice?.Mileage ?? 0) : ServiceStatus.TotalMileage;
				// Only server checkups in Created status are kept; triggered turns true when any
				// of them is triggered or in warning.
				var checkups = serverCheckups.Where(c => c.Status == CheckupStatus.Created).Select(c =>
				{
					var checkup = new CheckupModel(c, (int)mileage);
					if (checkup.IsTriggered || checkup.IsWarning)
						triggered = true;
					return checkup;
				}).ToList();
				// The ITV checkup is carried over from the current list, not from the server
				// reply, and kept first so UpdateVehicleItvCheckup finds it at index 0.
				var itv = vehicleCheckups.Checkups.FirstOrDefault(c => c.Type == CheckupType.Itv);
				if (itv != null)
				{
					if (itv.IsTriggered || itv.IsWarning)
						triggered = true;
					checkups.Insert(0, itv);
				}
				vehicleCheckups.Checkups.ReplaceWith(checkups);
				vehicleCheckups.Triggered = triggered;

				await DiskCacheService.UpdateHeartbeatItemCache(vehicleCheckups);
			}

			return vehicleCheckups;
		}

		public async Task UpdateVehicleItvCheckup(DateTime? date)
		{
			// A missing ITV checkup is created with Id -1; an existing one gets the new date and
			// is re-inserted at the front.
			var itvCheckup = VehicleCheckups.Checkups.FirstOrDefault(c => c.Type == CheckupType.Itv);
			if (itvCheckup == null)
				itvCheckup = new CheckupModel { Id = -1, Type = CheckupType.Itv, Date = date };
			else
			{
				itvCheckup.Date = date;
				// Removing index 0 relies on the existing ITV entry being first, as
				// UpdateVehicleCheckupsAsync and this method keep it.
				VehicleCheckups.Checkups.RemoveAt(0);
			}
			VehicleCheckups.Checkups.Insert(0, itvCheckup);
			// The OR keeps Triggered true if another checkup already set it, so this call can
			// raise it but never clear it.
			VehicleCheckups.Triggered |= itvCheckup.IsTriggered || itvCheckup.IsWarning;
			await DiskCacheService.UpdateHeartbeatItemCache(VehicleCheckups);
		}

		public async Task<NewPromotions> UpdateNewPromotionsAsync()
		{
			var newPromotions = NewPromotions;
			if (!newPromotions.CanRefresh)
				return newPromotions;

			newPromotions.Date = DateTime.MaxValue;
			var tupla = await DataStorage.MarketingNewPromotionsAsync(Tenant.UIShowNonredeemablePromotions);
			var restResponse = tupla.Item1;
			var res = tupla.Item2;
			newPromotions.Date = DateTime.Now;
			// A non-Ok status or a null list is an error; Unauthorized also invalidates the
			// session.
			if (restResponse != RestStatusCode.Ok || res == null)
			{
				newPromotions.HasError = true;
				if (restResponse == RestStatusCode.Unauthorized)
					SessionInvalidated = true;
			}
			else
			{
				newPromotions.IsEmpty = false;
				newPromotions.HasError = false;
				// Participants is cleared and refilled in place rather than replaced.
				newPromotions.Participants.Clear();
				foreach (var p in res)
				{
					newPromotions.Participants.Add(p);
				}
				await DiskCacheService.UpdateHeartbeatItemCache(newPromotions);
			}

			return newPromotions;
		}

		private void OnHeartbeat()
		{
			lock (_inHeartbeatLocker)
			{
				// Skips a tick while a previous heartbeat is still running or the session is
				// invalid; the field is read directly because the lock is already held.
				if (_inHeartbeat || _sessionInvalidated)
					return;

				_inHeartbeat = true;
			}

			// Each page in the stack and its binding context are notified when they implement
			// IHeartbeatAware, before the Heartbeat event fires.
			if (App.Navigation != null)
				foreach (var p in App.Navigation.NavigationStack)
				{
					(p as IHeartbeatAware)?.OnHeartbeat();
					(p.BindingContext as IHeartbeatAware)?.OnHeartbeat();
				}

			Heartbeat?.Invoke(this, EventArgs.Empty);

			lock (_inHeartbeatLocker)
				_inHeartbeat = false;
		}

		private void OnResume(object sender, EventArgs e)
		{
			// StartHeartbeat itself ignores the call when a timer is already running.
			StartHeartbeat();
		}
	}
}
