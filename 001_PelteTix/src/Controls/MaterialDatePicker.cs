/*
 * Wraps a BorderlessDatePicker in the material field layout. Each of its own properties is bound
 * onto the inner picker, with Date bound both ways so a date picked or cleared in the dialog flows
 * back. Every Date change on the picker feeds the base class's validation and title logic. An
 * empty Date is null and counts as no value.
 */
using System;
using Xamarin.Forms;

namespace PelteTix.Controls
{
    /// <summary>Material field around a borderless date picker whose date may be empty.</summary>
    public class MaterialDatePicker : MaterialEntryContentView
    {
        public static readonly BindableProperty DateProperty =
            BindableProperty.Create(nameof(Date), typeof(DateTime?), typeof(MaterialDatePicker), default(DateTime?), BindingMode.TwoWay);

        /// <summary>
        /// These bounds reach the inner picker through the bindings below. While Date is null, the
        /// picker rests on MinimumDate.
        /// </summary>
        public static readonly BindableProperty MinimumDateProperty =
            BindableProperty.Create(nameof(MinimumDate), typeof(DateTime), typeof(MaterialDatePicker), new DateTime(1900, 1, 1));

        public static readonly BindableProperty MaximumDateProperty =
            BindableProperty.Create(nameof(MaximumDate), typeof(DateTime), typeof(MaterialDatePicker), new DateTime(2100, 12, 31));

        public static readonly BindableProperty ClearButtonProperty =
            BindableProperty.Create(nameof(ClearButton), typeof(bool), typeof(MaterialDatePicker), false);

        private readonly BorderlessDatePicker _picker;

        /// <summary>
        /// The format "d" is the .NET short date pattern of the current culture.
        /// </summary>
        public MaterialDatePicker() : this(new BorderlessDatePicker { Format = "d" })
        {
        }

        private MaterialDatePicker(BorderlessDatePicker picker) : base(picker)
        {
            _picker = picker;
            Forward(BorderlessDatePicker.DateProperty, nameof(Date), BindingMode.TwoWay);
            Forward(DatePicker.MinimumDateProperty, nameof(MinimumDate));
            Forward(DatePicker.MaximumDateProperty, nameof(MaximumDate));
            Forward(BorderlessDatePicker.ClearButtonProperty, nameof(ClearButton));
            Forward(BorderlessDatePicker.PlaceholderProperty, nameof(Placeholder));
            // Bound one way, so the picker's ValidationState follows the state that the base
            // class's Validate sets on this field.
            Forward(BorderlessDatePicker.ValidationStateProperty, nameof(ValidationState));
            Forward(DatePicker.FontFamilyProperty, nameof(FontFamily));
            Forward(DatePicker.FontSizeProperty, nameof(FontSize));
            _picker.PropertyChanged += (s, e) =>
            {
                // Both of the picker's date properties are named Date, so this fires on a change
                // of either one.
                if (e.PropertyName == BorderlessDatePicker.DateProperty.PropertyName)
                    OnValueChanged();
            };
        }

        private void Forward(BindableProperty pickerProperty, string path, BindingMode mode = BindingMode.OneWay) =>
            _picker.SetBinding(pickerProperty, new Binding(path, mode, source: this));

        /// <summary>
        /// Boxes the nullable date, so the validator gets null for an empty field.
        /// </summary>
        protected override object Value => Date;

        protected override bool HasValue => Date.HasValue;

        public DateTime? Date
        {
            get => (DateTime?)GetValue(DateProperty);
            set => SetValue(DateProperty, value);
        }

        public DateTime MinimumDate
        {
            get => (DateTime)GetValue(MinimumDateProperty);
            set => SetValue(MinimumDateProperty, value);
        }

        public DateTime MaximumDate
        {
            get => (DateTime)GetValue(MaximumDateProperty);
            set => SetValue(MaximumDateProperty, value);
        }

        public bool ClearButton
        {
            get => (bool)GetValue(ClearButtonProperty);
            set => SetValue(ClearButtonProperty, value);
        }
    }
}
