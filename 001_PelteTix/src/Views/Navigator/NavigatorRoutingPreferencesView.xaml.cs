/*
 * Shows which car routing exclusions are active: a bindable Preferences flags value is turned into
 * ExcludeList, a list of display texts taken from MapsHelper.CarRoutingPreferences. The list is
 * rebuilt once in the constructor and again whenever Preferences changes, through the
 * OnPropertyChanged override. Command and CommandParameter are only stored here for bindings.
 */
using System.Collections.ObjectModel;
using System.Windows.Input;
using PelteTix.Helpers;
using Xamarin.Forms;
using Xamarin.Forms.HereMaps;
using Xamarin.Forms.Xaml;

namespace PelteTix.Views.Navigator
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NavigatorRoutingPreferencesView : Grid
    {
        /// <summary>
        /// The default is the zero RoutingOption, so until a binding sets it, only entries whose
        /// flag is zero are listed.
        /// </summary>
        public static readonly BindableProperty PreferencesProperty =
            BindableProperty.Create(nameof(Preferences), typeof(RoutingOption), typeof(NavigatorRoutingPreferencesView),
                default(RoutingOption));

        public RoutingOption Preferences
        {
            get => (RoutingOption)GetValue(PreferencesProperty);
            set => SetValue(PreferencesProperty, value);
        }

        public static readonly BindableProperty CommandProperty =
            BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(NavigatorRoutingPreferencesView));

        public ICommand Command
        {
            get => (ICommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }

        public static readonly BindableProperty CommandParameterProperty =
            BindableProperty.Create(nameof(CommandParameter), typeof(object), typeof(NavigatorRoutingPreferencesView));

        public object CommandParameter
        {
            get => GetValue(CommandParameterProperty);
            set => SetValue(CommandParameterProperty, value);
        }

        public ObservableCollection<string> ExcludeList { get; } = new ObservableCollection<string>();

        public NavigatorRoutingPreferencesView()
        {
            InitializeComponent();
            UpdateExclusions();
        }

        /// <summary>
        /// Setting Preferences through SetValue raises this, so values from bindings also rebuild
        /// the list.
        /// </summary>
        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            if (propertyName == nameof(Preferences))
            {
                UpdateExclusions();
            }
        }

        void UpdateExclusions()
        {
            // Clearing first stops repeated changes from adding the same text twice.
            ExcludeList.Clear();
            foreach (var (exclude, text, _) in MapsHelper.CarRoutingPreferences)
            {
                // HasFlag is true only when all of the entry's bits are set in Preferences, so
                // setting two flags lists both texts.
                if (Preferences.HasFlag(exclude))
                {
                    ExcludeList.Add(text);
                }
            }

            OnPropertyChanged(nameof(ExcludeList));
        }
    }
}
