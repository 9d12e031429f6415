/*
 * Reports scrolling of the custom list view to shared code. The handler reports true for touch or
 * fling scrolling and false once the list goes idle.
 */
using Android.Content;
using PelteTix.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using AListView = Android.Widget.ListView;
using AbsListView = Android.Widget.AbsListView;

[assembly: Xamarin.Forms.ExportRenderer(typeof(PelteTix.Controls.CustomListView), typeof(PelteTix.Droid.Renderers.CustomListViewRenderer))]
namespace PelteTix.Droid.Renderers
{
	public class CustomListViewRenderer : ListViewRenderer
	{
		public CustomListViewRenderer(Context context) : base(context)
		{
		}

		public static void Init()
		{
		}
		
		protected override void OnElementChanged(ElementChangedEventArgs<ListView> e)
		{
			base.OnElementChanged(e);

			if (e.NewElement != null && Control != null)
			{
				// This lambda is never removed, so each call with a new element adds another
				// handler on the native list.
				Control.ScrollStateChanged += (s, ev) => CustomListView.OnScrollStateChanged(Element, ev.ScrollState != Android.Widget.ScrollState.Idle);
			}
		}
	}
}
