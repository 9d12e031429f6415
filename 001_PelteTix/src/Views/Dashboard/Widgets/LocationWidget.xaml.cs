/*
 * Dashboard widget that hands three fixed values to its Widget base and loads its compiled XAML
 * layout on construction.
 */
using Xamarin.Forms.Xaml;

namespace PelteTix.Views.Dashboard.Widgets {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LocationWidget : Widget {
        public LocationWidget() : base(180, 300, 0.7) {
            InitializeComponent ();
        }
    }
}
