/*
 * Holds the live turn-by-turn guidance values a navigation view binds to, such as the next
 * maneuver, lane and exit text, speeds, arrival time and road sign colors. Each setter goes
 * through SetProperty so bound views refresh. Reset puts every property back to a blank starting
 * state.
 */
using System;
using PelteTix.Mvvm;
using Xamarin.Forms;
using Xamarin.Forms.HereMaps;

namespace PelteTix.ViewModels.Navigator
{
    public class NavigatorGuideInformationModel : BaseViewModel
    {
        private string _laneInformation;
        private int _maneuverDistance;
        private string _maneuverText;
        private ManeuverIcon _maneuverIcon;
        private bool _reRouting;
        private double _speed;
        private double _speedLimit;
        private DateTime? _eta;
        private TimeSpan _trafficDelay;
        private string _roadNumber;
        private Color _roadForegroundColor;
        private Color _roadBackgroundColor;
        private string _exitNumber;
        private string _exitText;

        public double SpeedLimit
        {
            get => _speedLimit;
            set => SetProperty(ref _speedLimit, value);
        }

        public DateTime? Eta
        {
            get => _eta;
            set => SetProperty(ref _eta, value);
        }

        public TimeSpan TrafficDelay
        {
            get => _trafficDelay;
            set => SetProperty(ref _trafficDelay, value);
        }

        public bool ReRouting
        {
            get => _reRouting;
            set => SetProperty(ref _reRouting, value);
        }

        /// <summary>
        /// Reads back a single space whenever the stored text is null, empty or whitespace, so
        /// null, "" and "  " all bind as " ". The setter still stores the raw value.
        /// </summary>
        public string LaneInformation
        {
            get => string.IsNullOrWhiteSpace(_laneInformation) ? " " : _laneInformation;
            set => SetProperty(ref _laneInformation, value);
        }

        public int ManeuverDistance
        {
            get => _maneuverDistance;
            set => SetProperty(ref _maneuverDistance, value);
        }

        public string ManeuverText
        {
            get => _maneuverText;
            set => SetProperty(ref _maneuverText, value);
        }

        public ManeuverIcon ManeuverIcon
        {
            get => _maneuverIcon;
            set => SetProperty(ref _maneuverIcon, value);
        }

        public string RoadNumber
        {
            get => _roadNumber;
            set => SetProperty(ref _roadNumber, value);
        }

        public Color RoadForegroundColor
        {
            get => _roadForegroundColor;
            set => SetProperty(ref _roadForegroundColor, value);
        }

        public Color RoadBackgroundColor
        {
            get => _roadBackgroundColor;
            set => SetProperty(ref _roadBackgroundColor, value);
        }

        public string ExitNumber
        {
            get => _exitNumber;
            set => SetProperty(ref _exitNumber, value);
        }

        public string ExitText
        {
            get => _exitText;
            set => SetProperty(ref _exitText, value);
        }

        public double Speed
        {
            get => _speed;
            set => SetProperty(ref _speed, value);
        }


        /// <summary>
        /// Every assignment goes through its property setter, so bound views are notified of each
        /// reset value.
        /// </summary>
        public void Reset()
        {
            LaneInformation = null;
            ManeuverDistance = 0;
            ManeuverText = null;
            // No named icon is used; the icon becomes the enum value cast from -1.
            ManeuverIcon = (ManeuverIcon) (-1);
            ReRouting = false;
            // Speed resets to -1 while SpeedLimit resets to 0, so the two do not share the same
            // blank value.
            Speed = -1;
            SpeedLimit = 0;
            Eta = null;
            TrafficDelay = TimeSpan.Zero;
            RoadNumber = null;
            ExitNumber = null;
            ExitText = null;
            // Both road sign colors become Transparent rather than a visible default.
            RoadBackgroundColor = Color.Transparent;
            RoadForegroundColor = Color.Transparent;
        }
    }
}
