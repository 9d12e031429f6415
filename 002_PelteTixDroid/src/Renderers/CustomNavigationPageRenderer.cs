/*
 * Customises the navigation page renderer on Android. Through reflection it reads the base
 * renderer's private toolbar again after each layout change or orientation change. When the
 * toolbar instance has changed, it moves its own back-button click handler onto the new one and
 * restyles the title text views from Theme. It can also clear the background for pages marked
 * transparent.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Diagnostics;
using Android.Content;
using Android.Support.Graphics.Drawable;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using PelteTix.Controls;
using PelteTix.Droid.Helpers;
using PelteTix.Helpers;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xamarin.Forms.Platform.Android.AppCompat;
using View = Android.Views.View;
using ViewGroup = Android.Views.ViewGroup;

#pragma warning disable 618

[assembly: Xamarin.Forms.ExportRenderer(typeof(PelteTix.Controls.CustomNavigationPage), typeof(PelteTix.Droid.Renderers.CustomNavigationPageRenderer))]
namespace PelteTix.Droid.Renderers
{
	public class CustomNavigationPageRenderer : NavigationPageRenderer, View.IOnClickListener
	{
		public CustomNavigationPageRenderer(Context context) : base(context)
		{
			// This subscribes to a static event, so Dispose must unsubscribe it, or the renderer
			// stays reachable after its page is gone.
			Device.Info.PropertyChanged += DeviceInfoPropertyChanged;
		}

		protected override void OnElementChanged(ElementChangedEventArgs<NavigationPage> e)
		{
			// The background is cleared before base setup runs for the new element.
			if ((e.NewElement as CustomNavigationPage)?.TransparentBackground == true)
			{
				ViewGroup?.SetBackground(null);
			}

			base.OnElementChanged(e);
		}
		
		protected override void OnLayout(bool changed, int l, int t, int r, int b)
		{
			base.OnLayout(changed, l, t, r, b);
			if (changed)
			{
				ResetToolbar();
			}
		}

		private void DeviceInfoPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if ("CurrentOrientation" == e.PropertyName)
			{
				ResetToolbar();
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && !_disposed)
			{
				_disposed = true;
				Device.Info.PropertyChanged -= DeviceInfoPropertyChanged;
				_toolbar?.SetNavigationOnClickListener(null);
				_toolbar = null;
			}

			base.Dispose(disposing);
		}
		
		/// <summary>
		/// Rewiring happens only when the base renderer has swapped toolbars, so the listener is
		/// detached from the old one and the font is applied once per instance.
		/// </summary>
		private void ResetToolbar()
		{
			try
			{
				var prevToolbar = _toolbar;
				_toolbar = (Android.Support.V7.Widget.Toolbar) ToolbarFieldInfo.GetValue(this);
				if (prevToolbar != _toolbar)
				{
					prevToolbar?.SetNavigationOnClickListener(null);
					_toolbar.SetNavigationOnClickListener(this);

					SetTypeface();
				}
			}
			catch (Exception)
			{
				Debugger.Break();
			}
		}

		/// <summary>
		/// SendBackButtonPressed returning true means the page handled back itself; otherwise the
		/// page is popped. As async void, a failing pop goes unobserved.
		/// </summary>
		public async void OnClick(View v)
		{
			var currentPage = Element?.CurrentPage;
			if (currentPage != null && !currentPage.SendBackButtonPressed())
			{
				await currentPage.Navigation.PopAsync();
			}
		}

		private void SetTypeface()
		{
			var childCount = _toolbar.ChildCount;
			for (var i = 0; i < childCount; i++)
			{
				if (_toolbar.GetChildAt(i) is TextView tv)
				{
					// The size 20 given here only builds the typeface; the following line sets the
					// shown size from Theme.
					tv.Typeface = Font.OfSize(Theme.NavigationBarTitleFontFamily, 20).ToTypeface();
					tv.TextSize = (float)Theme.NavigationBarTitleFontSize;
					tv.TextAlignment = Android.Views.TextAlignment.Center;
				}
			}
		}

		private static readonly FieldInfo ToolbarFieldInfo;
		private Android.Support.V7.Widget.Toolbar _toolbar;
		private bool _disposed;

		static CustomNavigationPageRenderer()
		{
			ToolbarFieldInfo = typeof(NavigationPageRenderer).GetField("_toolbar", BindingFlags.NonPublic | BindingFlags.Instance);
		}
	}
}
