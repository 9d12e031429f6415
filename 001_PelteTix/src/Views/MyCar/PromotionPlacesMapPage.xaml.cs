/*
 * Shows promotion places on a map and hands them, with the requested place id, to the view model.
 * Map events keep a compass button turned against the map's orientation and hide it when the map
 * is nearly unrotated. Two buttons reset the orientation to zero or center the map on the last
 * known position.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PelteTix.Extensions;
using Xamarin.Forms.HereMaps;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;

namespace PelteTix.Views.MyCar
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class PromotionPlacesMapPage
	{
		#region Constructor

		public PromotionPlacesMapPage(IEnumerable<Models.PromotionPlace> places, string title, long requestedPlace)
		{
			InitializeComponent();

			Title = title;
			
			ViewModel.Init(places.ToList(), requestedPlace);
		}

		#endregion

		#region private methods

		private void OnMapReady(object sender, IMapInterface e)
		{
			MapCompassButton.Rotation = -MapView.Map.Orientation;
			// The button is hidden within 0.3 of zero either way; for example, an orientation of
			// 0.2 gives a rotation of -0.2, so it stays hidden.
			MapCompassButton.IsVisible = Math.Abs(MapCompassButton.Rotation) >= 0.3f;
		}

		private async void OnMapTransformEnd(object sender, EventArgs e)
		{
			// Awaiting the rotation means visibility is judged on the final angle.
			await MapCompassButton.FixedRotateTo(-MapView.Map.Orientation);

			MapCompassButton.IsVisible = Math.Abs(MapCompassButton.Rotation) >= 0.3f;
		}

		private void MapCompassButton_OnClicked(object sender, EventArgs e)
		{
			MapCompassButton.Rotation = 0;
			MapCompassButton.IsVisible = false;

			MapView.Map?.SetOrientation(0, MapAnimation.Bow);
		}

		private void MapCenterButton_OnClicked(object sender, EventArgs e)
		{
			var position = MapServices.PositioningManager.LastKnownPosition;
			// Without a valid fix the map stays where it is.
			if (!position.IsValid) return;

			MapView.Map?.SetCenter(position.Coordinates, MapAnimation.Linear);
		}

		#endregion
	}
}
