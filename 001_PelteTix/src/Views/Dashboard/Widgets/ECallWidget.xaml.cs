using PelteTix.Controls;
using PelteTix.ViewModels.Dashboard.Widgets;
using Xamarin.Forms.Xaml;

namespace PelteTix.Views.Dashboard.Widgets
{
    /// <summary>
    /// The eCall widget
    /// </summary>
    /// For more information on Xaml compilation, please refer to: https://docs.microsoft.com/cs-cz/xamarin/xamarin-forms/xaml/xaml-basics/xaml-compilation-xamlg
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ECallWidget : Widget
    {
        #region Constructor

        /// <summary>
        /// Constructs a new <see cref="ECallWidget"/>
        /// </summary>
        public ECallWidget() 
            : base(120, 120, 1)
        {
            // Builds the XAML layout, creating the ECallWidgetViewModel binding context and
            // hooking up OnTapped; the ViewModel field stays null until this runs.
            InitializeComponent();
        }

        #endregion
    }
}
