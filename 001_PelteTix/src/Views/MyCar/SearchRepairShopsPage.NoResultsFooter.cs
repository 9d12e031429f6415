/*
 * Supplies the repair shop page's footer content: a centered label with the no-results text, whose
 * visibility follows the count of CarRepairShops.
 */
using PelteTix.Controls;
using PelteTix.Helpers;
using PelteTix.I18N.Resources;
using PelteTix.ViewModels;
using PelteTix.ViewModels.Location;
using PelteTix.ViewModels.MyCar;
using Syncfusion.ListView.XForms;
using Syncfusion.SfPullToRefresh.XForms;
using Xamarin.Forms;
using Xamarin.Forms.HereMaps;
using Xamarin.Forms.Xaml;

namespace PelteTix.Views.MyCar
{
	public partial class SearchRepairShopsPage : CustomPage
	{
		/// <summary>
		/// Each call runs the template factory again, so it returns a new label instance.
		/// </summary>
		private object LoadFooterTemplate() => CreateNoResultsTemplate().CreateContent();

		private static DataTemplate CreateNoResultsTemplate()
		{
			return new DataTemplate(() =>
			{
				var noResultsLabel = new Label
				{
					HorizontalOptions = LayoutOptions.Center,
					Margin = Theme.StandardVerticalPadding,
					Text = AppTexts.SearchRepairShops_No_Results_Found
				};
				// The path resolves against the label's binding context, and
				// Conversion.HasNoData2Bool turns the count into the visibility flag.
				noResultsLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("CarRepairShops.Count", converter: Conversion.HasNoData2Bool));
				return noResultsLabel;
			});
		}
	}
}
