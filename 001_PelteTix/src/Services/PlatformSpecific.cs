/*
 * Resolves the platform's IPlatformSpecific through DependencyService on first use and caches it.
 */
using PelteTix.Interfaces;
using Xamarin.Forms;

namespace PelteTix.Services
{
	public static class PlatformSpecific
	{
		private static IPlatformSpecific _instance;

		public static IPlatformSpecific Current
		{
			get
			{
				return _instance ?? (_instance = DependencyService.Get<IPlatformSpecific>());
			}
		}
	}
}
