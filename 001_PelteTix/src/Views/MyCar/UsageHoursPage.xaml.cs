/*
 * Fills UsageDaysSection with one UsageDayCell per day, in Translator.DayOfWeekOrder. Each cell
 * binds to ViewModel.UsageDays indexed by the day's enum value, so that list is indexed Sunday=0
 * through Saturday=6 whatever the display order.
 */
using System;
using System.Linq;
using PelteTix.I18N;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelteTix.Views.MyCar
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class UsageHoursPage : Controls.FakeModalPage
    {
        public UsageHoursPage()
        {
            InitializeComponent();

			// previousDay is never reassigned in the loop, so only the first day in the order gets
			// TopDivider.
			DayOfWeek previousDay = Translator.DayOfWeekOrder.First();
            foreach (DayOfWeek dayOfWeek in Translator.DayOfWeekOrder)
			{
				UsageDaysSection.Children.Add(new UsageDayCell
				{
					BindingContext = ViewModel.UsageDays[(int)dayOfWeek],
					TopDivider = dayOfWeek == previousDay
				});
			}
        }
	}
}
