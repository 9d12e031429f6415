/*
 * Persists per-user JSON snapshots through DiskCacheHelper: a statistics dictionary and one entry
 * per heartbeat item type, keyed by type name plus the current user id. Every operation runs on a
 * thread-pool task. Read and write failures are swallowed after breaking into the debugger, so
 * readers get an empty dictionary or null instead of an exception.
 */
using System;
using System.Diagnostics;
using System.Threading.Tasks;
using PelteTix.Helpers;
using PelteTix.Models;
using Newtonsoft.Json;

namespace PelteTix.Services
{
	public static class DiskCacheService
	{
		/// <summary>
		/// Appending the user id keeps users' caches apart; if the id prints as 42, "Statistics"
		/// becomes "Statistics42".
		/// </summary>
		private static string CreateCacheKey(string baseKey)
		{
			return baseKey + Settings.Current.CurrentUserId.ToString();
		}

		public static async void DeleteStatistics()
		{
			await Task.Run(() => DiskCacheHelper.RemoveCache(CreateCacheKey("Statistics")));
		}

		public static async Task<ServicesStatisticsDictionary> GetStatistics()
		{
			return await Task.Run(() =>
			{
				ServicesStatisticsDictionary statistics = null;
				try
				{
					string cachedSerialized = DiskCacheHelper.RetrieveFromCache(CreateCacheKey("Statistics"));
					if (cachedSerialized != null)
						statistics = JsonConvert.DeserializeObject<ServicesStatisticsDictionary>(cachedSerialized);
				}
				catch (Exception)
				{
					Debugger.Break();
				}
				return statistics ?? new ServicesStatisticsDictionary();
			});
		}

		public static async Task SaveStatistics(ServicesStatisticsDictionary value)
		{
			await Task.Run(() =>
			{
				try
				{
					DiskCacheHelper.StoreInCache(CreateCacheKey("Statistics"), JsonConvert.SerializeObject(value ?? new ServicesStatisticsDictionary()));
				}
				catch (Exception)
				{
					Debugger.Break();
				}
			});
		}

		public static async Task<HeartbeatItemBase> RetrieveHeartbeatItemFromCache(Type type)
		{
			return await Task.Run(() =>
			{
				try
				{
					// The runtime type's name is the key, so the entry must have been stored from
					// that same concrete type for deserialization to match.
					string cachedSerialized = DiskCacheHelper.RetrieveFromCache(CreateCacheKey(type.Name));
					if (cachedSerialized != null)
						return (HeartbeatItemBase)JsonConvert.DeserializeObject(cachedSerialized, type);
				}
				catch (Exception)
				{
					Debugger.Break();
				}
				return null;
			});
		}

		public static async Task<bool> UpdateHeartbeatItemCache(HeartbeatItemBase value)
		{
			return await Task.Run(() =>
			{
				string serialized;
				try
				{
					serialized = JsonConvert.SerializeObject(value);
				}
				catch (Exception e)
				{
					Console.WriteLine(e);
					Debugger.Break();
					return false;
				}
				// Returns whatever StoreInCache reports; only serialization errors are caught
				// here.
				return DiskCacheHelper.StoreInCache(CreateCacheKey(value.GetType().Name), serialized);
			});
		}
	}
}
