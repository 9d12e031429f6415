/*
 * Customises a bottom-placed tabbed page on Android. It uses reflection to reach the base
 * renderer's private bottom navigation view and view pager. It adds a 4dp shadow strip above the
 * bar, fades between pages instead of sliding, hides tab labels, enlarges and untints icons, and
 * turns off shift mode. It subscribes to child-page PropertyChanged so an icon change re-applies
 * this styling to that one tab. Nothing is changed when the tabs are not placed at the bottom.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Reflection;
using System.Diagnostics;
using Android.Content;
using Android.Graphics;
using Android.Support.Design.Internal;
using Android.Support.Design.Widget;
using Android.Support.V4.View;
using Android.Support.V7.Widget;
using Android.Util;
using Android.Views;
using Android.Widget;
using PelteTix.Droid.Helpers;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using AView = Android.Views.View;
using PlatformConfiguration = Xamarin.Forms.PlatformConfiguration;
using PlatformConfigurationExtensions = Xamarin.Forms.Platform.Android.PlatformConfigurationExtensions;
using TabbedPageRenderer = Xamarin.Forms.Platform.Android.AppCompat.TabbedPageRenderer;

#pragma warning disable 618

[assembly: Xamarin.Forms.ExportRenderer(typeof(PelteTix.Controls.CustomBottomTabbedPage), typeof(PelteTix.Droid.Renderers.CustomBottomTabbedPageRenderer))]
namespace PelteTix.Droid.Renderers
{
	internal class CustomBottomTabbedPageRenderer : TabbedPageRenderer
	{
		private bool _disposed;
		private static readonly FieldInfo BottomNavigationViewInfo;
		private static readonly FieldInfo ViewPagerInfo;
		private BottomNavigationView _bottomNavigationView;
		
		bool IsBottomTabPlacement => Element != null && PlatformConfiguration.AndroidSpecific.TabbedPage.GetToolbarPlacement(PlatformConfigurationExtensions.OnThisPlatform(Element)) == PlatformConfiguration.AndroidSpecific.ToolbarPlacement.Bottom;
		private IPageController PageController => Element;

		public CustomBottomTabbedPageRenderer(Context context) : base(context)
		{
		}

		/// <summary>
		/// These fields are looked up by name on the base renderer. If a name does not match,
		/// GetField yields null and the GetValue calls in OnElementChanged would throw.
		/// </summary>
		static CustomBottomTabbedPageRenderer()
		{
			BottomNavigationViewInfo = typeof(TabbedPageRenderer).GetField(
				"_bottomNavigationView",
				BindingFlags.Instance | BindingFlags.NonPublic);

			ViewPagerInfo = typeof(TabbedPageRenderer)
				.GetField("_viewPager", BindingFlags.NonPublic | BindingFlags.Instance);
		}
		
		/// <summary>
		/// This unhooks the collection and per-page handlers that OnElementChanged and SetupPage
		/// attached, once only, guarded by _disposed.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && !_disposed)
			{
				_disposed = true;
				if (Element != null)
				{
					PageController.InternalChildren.CollectionChanged -= OnChildrenCollectionChanged;

					foreach (var child in Element.Children)
					{
						TeardownPage(child);
					}
				}
			}

			base.Dispose(disposing);
		}

		protected override void OnElementChanged(Xamarin.Forms.Platform.Android.ElementChangedEventArgs<TabbedPage> e)
		{
			base.OnElementChanged(e);
			
			if (e.OldElement != null)
			{
				((IPageController)e.OldElement).InternalChildren.CollectionChanged -= OnChildrenCollectionChanged;
			}

			if (e.NewElement != null)
			{
				if (IsBottomTabPlacement)
				{
					_bottomNavigationView = (BottomNavigationView) BottomNavigationViewInfo.GetValue(this);
					((ViewPager) ViewPagerInfo.GetValue(this)).SetPageTransformer(true, new FadeAnimationPageTransformer());
					// 4dp becomes pixels via display density, e.g. 4 × 2.0 = 8px on a density-2
					// screen.
					var sizeInPX = (int) TypedValue.ApplyDimension(ComplexUnitType.Dip, 4, Resources.DisplayMetrics);
					var viewLayoutParams = new Android.Widget.RelativeLayout.LayoutParams(
						ViewGroup.LayoutParams.MatchParent,
						sizeInPX);
					viewLayoutParams.AddRule(LayoutRules.Above, _bottomNavigationView.Id);
					var shadow = new AView(Context) { Background = ResourceHelper.GetDrawable(Resource.Drawable.shadow_gradient) };
					((ViewGroup)GetChildAt(0)).AddView(shadow, (int) LayoutRules.Above, viewLayoutParams);
					
					// A synthetic Reset subscribes every existing child through Reset() and styles
					// all icons before live collection changes are hooked.
					OnChildrenCollectionChanged(null, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
					DisableShiftMode(_bottomNavigationView);
					((IPageController)e.NewElement).InternalChildren.CollectionChanged += OnChildrenCollectionChanged;
				}
			}
		}

		void OnChildrenCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			// Added pages are subscribed and removed pages unsubscribed; a reset resubscribes all
			// current children. Icons are restyled after each change.
			e.Apply((o, i, c) => SetupPage((Page)o), (o, i) => TeardownPage((Page)o), Reset);

			UpdateIcons();
		}

		void OnPagePropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName == Page.IconImageSourceProperty.PropertyName)
			{
				if (IsBottomTabPlacement)
				{
					// The tab index is taken as the page's position in Children, so menu order is
					// assumed to match child order.
					var position = Element.Children.IndexOf((Page) sender);
					UpdateIcon(position);
					
					DisableShiftMode(_bottomNavigationView, position);
				}
			}
		}

		void TeardownPage(Page page)
		{
			page.PropertyChanged -= OnPagePropertyChanged;
		}

		void SetupPage(Page page)
		{
			page.PropertyChanged += OnPagePropertyChanged;
		}

		void Reset()
		{
			foreach (var child in Element.Children)
			{
				SetupPage(child);
			}
		}

		void UpdateIcons()
		{
			if (IsBottomTabPlacement)
			{
				if (_bottomNavigationView != null)
				{
					var totalMenuItems = _bottomNavigationView.Menu.Size();

					for (var i = 0; i < totalMenuItems; i++)
					{
						UpdateIcon(i);
					}
				}
			}
		}
		
		/// <summary>
		/// Clears any tint so the icon draws in its own colours, since Dst mode keeps the
		/// destination pixels. It then sets the icon to 42dp square and removes the label
		/// container. Half of the old top padding plus the label height becomes the new top
		/// padding, e.g. (8 + 28) / 2 = 18px.
		/// </summary>
		void UpdateIcon(int i)
		{
			var item = _bottomNavigationView.Menu.GetItem(i);
			
			if ((int) Android.OS.Build.VERSION.SdkInt >= 21)
			{
				item.Icon?.SetTintMode(PorterDuff.Mode.Dst);
				item.Icon?.SetTint(0);
			}
			else
			{
				item.Icon?.SetColorFilter(new PorterDuffColorFilter(Android.Graphics.Color.Transparent, PorterDuff.Mode.Dst));
			}
			
			var menuItemView = _bottomNavigationView.FindViewById(item.ItemId);
			var itemView = (ViewGroup) menuItemView;
			
			var iconTopMargin = 0;
			var labelRemoved = false;

			var displayMetrics = Resources.DisplayMetrics;
			var itemViewChildCount = itemView.ChildCount;
			
			for (var j = 0; j < itemViewChildCount; j++)
			{
				var itemViewChild = itemView.GetChildAt(j);
				var imageView = itemViewChild as AppCompatImageView;

				if (imageView != null)
				{
					var lp = imageView.LayoutParameters;
					lp.Height = (int) TypedValue.ApplyDimension(ComplexUnitType.Dip, 42, displayMetrics);
					lp.Width = (int) TypedValue.ApplyDimension(ComplexUnitType.Dip, 42, displayMetrics);
					imageView.LayoutParameters = lp;
				}
				else
				{
					var viewGroup = itemViewChild as ViewGroup;

					if (viewGroup != null)
					{
						// Height is 0 if the label has not been laid out yet, which makes the
						// padding simply half the original.
						iconTopMargin = viewGroup.Height;
						itemView.RemoveViewAt(j);
						labelRemoved = true;
					}
				}
			}

			if (labelRemoved)
			{
				itemView.SetPadding(menuItemView.PaddingLeft, (itemView.PaddingTop + iconTopMargin) / 2,
					menuItemView.PaddingRight, menuItemView.PaddingBottom);
			}
		}

		/// <summary>
		/// An index of -1 applies unlabeled mode to the whole menu and every item; any other value
		/// restyles only that item. Exceptions are swallowed.
		/// </summary>
		private static void DisableShiftMode(BottomNavigationView bottomNavigationView, int index = -1)
		{
			try
			{
				var child = bottomNavigationView.GetChildAt(0);
				var menuView = child as BottomNavigationMenuView;

				void DisableItemShiftMode(int itemIndex)
				{
					var item = menuView.GetChildAt(itemIndex) as BottomNavigationItemView;
					if (item != null)
					{
						item.SetLabelVisibilityMode((int) LabelVisibilityMode.LabelVisibilityUnlabeled);
						// Re-applying the checked state makes the item refresh its layout under
						// the new label mode.
						item.SetChecked(item.ItemData.IsChecked);
					}
				}
				
				if (menuView != null)
				{
					if (index == -1)
					{
						menuView.LabelVisibilityMode = (int) LabelVisibilityMode.LabelVisibilityUnlabeled;
						var totalMenuItems = menuView.ChildCount;
						
						for (var i = 0; i < totalMenuItems; i++)
						{
							DisableItemShiftMode(i);
						}
					}
					else
					{
						DisableItemShiftMode(index);
					}

					menuView.UpdateMenuView();
				}
			}
			catch (Exception)
			{
				Debugger.Break();
			}
		}

		/// <summary>
		/// Pages do not slide: each page's content is scrolled back by its offset, e.g. width 1000
		/// at position 0.25 gives ScrollX -250. Any page not exactly at position 0 is set Gone, so
		/// only the settled page is ever visible.
		/// </summary>
		private class FadeAnimationPageTransformer : Java.Lang.Object, ViewPager.IPageTransformer
		{
			public void TransformPage(AView view, float position)
			{
				view.ScrollX = (int) (view.Width * -position);

				if (position <= -1.0f || position >= 1.0f)
				{
					view.Alpha = 0;
					view.Visibility = ViewStates.Gone;
				}
				else if (position > 0.0f || position < 0.0f)
				{
					view.Alpha = (1 - Math.Abs(position));
					view.Visibility = ViewStates.Gone;
				}
				else
				{
					view.Alpha = 1;
					view.Visibility = ViewStates.Visible;
				}
			}
		}
	}
}
