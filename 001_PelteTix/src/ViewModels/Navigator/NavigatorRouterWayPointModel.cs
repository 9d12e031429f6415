/*
 * Holds one routing waypoint: its name, vicinity, coordinates and whether it stands for the user's
 * own position, each set through SetProperty for bound views.
 */
using PelteTix.Mvvm;
using Xamarin.Forms.HereMaps;

namespace PelteTix.ViewModels.Navigator
{
    public class NavigatorRouterWayPointModel : BindableBase
    {
        private string _name;
        private string _vicinity;
        private GeoCoordinates _position;
        private bool _isYourPosition;

        public string Name
        {
            get => _name;
            set => SetProperty(ref _name, value);
        }

        public string Vicinity
        {
            get => _vicinity;
            set => SetProperty(ref _vicinity, value);
        }

        public GeoCoordinates Position
        {
            get => _position;
            set => SetProperty(ref _position, value);
        }

        /// <summary>
        /// Set by callers; nothing here derives it from Position.
        /// </summary>
        public bool IsYourPosition
        {
            get => _isYourPosition;
            set => SetProperty(ref _isYourPosition, value);
        }
    }
}
