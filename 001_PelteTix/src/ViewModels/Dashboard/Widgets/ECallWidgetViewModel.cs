using System.Threading.Tasks;
using PelteTix.Services.Analytics;
using PelteTix.Views.ECall;

namespace PelteTix.ViewModels.Dashboard.Widgets
{
    /// <summary>The eCall widget: a tap opens the eCall screen.</summary>
    public class ECallWidgetViewModel : BaseWidgetViewModel
    {
        public override async Task Navigate()
        {
            AnalyticsLogButtonClick(ButtonLabel.WidgetECall);
            await Navigation.PushAsync(new ECallPage());
        }
    }
}
