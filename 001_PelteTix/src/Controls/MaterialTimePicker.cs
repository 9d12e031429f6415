/*
 * Wraps a borderless time picker in the material field. The picker's Time is bound both ways, and
 * its font family and size one way, to this control's properties. Any change to the picker's Time
 * calls OnValueChanged, whether the user or the binding made it. HasValue is always true because a
 * TimeSpan has no empty state.
 */
using System;
using Xamarin.Forms;

namespace PelteTix.Controls
{
    /// <summary>Material field around a borderless time picker.</summary>
    public class MaterialTimePicker : MaterialEntryContentView
    {
        public static readonly BindableProperty TimeProperty =
            BindableProperty.Create(nameof(Time), typeof(TimeSpan), typeof(MaterialTimePicker), default(TimeSpan), BindingMode.TwoWay);

        private readonly BorderlessTimePicker _picker;

        public MaterialTimePicker() : this(new BorderlessTimePicker())
        {
        }

        private MaterialTimePicker(BorderlessTimePicker picker) : base(picker)
        {
            _picker = picker;
            _picker.SetBinding(TimePicker.TimeProperty, new Binding(nameof(Time), BindingMode.TwoWay, source: this));
            _picker.SetBinding(TimePicker.FontFamilyProperty, new Binding(nameof(FontFamily), source: this));
            _picker.SetBinding(TimePicker.FontSizeProperty, new Binding(nameof(FontSize), source: this));
            _picker.PropertyChanged += (s, e) =>
            {
                if (e.PropertyName == TimePicker.TimeProperty.PropertyName)
                    OnValueChanged();
            };
        }

        protected override object Value => Time;

        protected override bool HasValue => true;

        public TimeSpan Time
        {
            get => (TimeSpan)GetValue(TimeProperty);
            set => SetValue(TimeProperty, value);
        }
    }
}
