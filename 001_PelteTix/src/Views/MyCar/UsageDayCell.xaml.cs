/*
 * Code-behind for a day's row with start and end time entries that validate against each other.
 * Each validator casts the binding context to HoursTableItem and compares the typed time with the
 * opposite bound time. A change to either entry's validation state re-runs the other entry's
 * check, so both reflect the same pair. On 12-hour clocks the row name uses the theme's small
 * font.
 */
using System;
using PelteTix.Controls;
using PelteTix.I18N.Resources;
using PelteTix.ViewModels.MyCar;
using Xamarin.Forms.Xaml;

namespace PelteTix.Views.MyCar
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class UsageDayCell : FakeViewCell
    {
        private EntryValidationState _startTimeValidationState, _endTimeValidationState;
        public UsageDayCell()
        {
            InitializeComponent();

            if (!I18N.Translator.Is24Hrs)
                CellName.FontSize = Theme.SmallFont;
        }

        public EntryValidationState StartTimeValidationState
        {
            get => _startTimeValidationState;

            set
            {
                // The equality check stops the two setters from triggering each other's validation
                // endlessly.
                if (_startTimeValidationState != value)
                {
                    _startTimeValidationState = value;
                    OnPropertyChanged(nameof(StartTimeValidationState));

                    EndTimeEntry.Validate();
                }
            }
        }

        public EntryValidationState EndTimeValidationState
        {
            get => _endTimeValidationState;

            set
            {
                if (_endTimeValidationState != value)
                {
                    _endTimeValidationState = value;
                    OnPropertyChanged(nameof(EndTimeValidationState));

                    StartTimeEntry.Validate();
                }
            }
        }

        public EntryValidator StartTimeValidator =>
            new EntryValidator(input =>
                (((TimeSpan)input) <= ((HoursTableItem)BindingContext).EndTime) ? null : " ");

        public EntryValidator EndTimeValidator =>
            new EntryValidator(input =>
                (((TimeSpan)input) >= ((HoursTableItem)BindingContext).StartTime) ? null : " ");
    }
}
