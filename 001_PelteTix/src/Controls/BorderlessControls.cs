using System;
using System.Runtime.CompilerServices;
using Xamarin.Forms;

namespace PelteTix.Controls
{
    /// <summary>
    /// Entry drawn without the native underline. The renderer shows, at its end, the clear button,
    /// the password show/hide toggle or the validation icon.
    /// </summary>
    public class BorderlessEntry : Entry
    {
        public static readonly BindableProperty ClearButtonProperty =
            BindableProperty.Create(nameof(ClearButton), typeof(bool), typeof(BorderlessEntry), false);

        public static readonly BindableProperty ShowPasswordButtonProperty =
            BindableProperty.Create(nameof(ShowPasswordButton), typeof(bool), typeof(BorderlessEntry), false);

        public static readonly BindableProperty PasswordHiddenProperty =
            BindableProperty.Create(nameof(PasswordHidden), typeof(bool), typeof(BorderlessEntry), true, BindingMode.TwoWay);

        public static readonly BindableProperty ValidationStateProperty =
            BindableProperty.Create(nameof(ValidationState), typeof(EntryValidationState), typeof(BorderlessEntry), EntryValidationState.None);

        public bool ClearButton
        {
            get => (bool)GetValue(ClearButtonProperty);
            set => SetValue(ClearButtonProperty, value);
        }

        public bool ShowPasswordButton
        {
            get => (bool)GetValue(ShowPasswordButtonProperty);
            set => SetValue(ShowPasswordButtonProperty, value);
        }

        public bool PasswordHidden
        {
            get => (bool)GetValue(PasswordHiddenProperty);
            set => SetValue(PasswordHiddenProperty, value);
        }

        public EntryValidationState ValidationState
        {
            get => (EntryValidationState)GetValue(ValidationStateProperty);
            set => SetValue(ValidationStateProperty, value);
        }
    }

    /// <summary>Editor drawn without the native border.</summary>
    public class BorderlessEditor : Editor
    {
    }

    /// <summary>
    /// Date picker without border whose date may be empty: then it shows Placeholder, and with
    /// ClearButton the dialog can empty it again. The plain picker's date follows it, resting on
    /// MinimumDate while it is empty.
    /// </summary>
    public class BorderlessDatePicker : DatePicker
    {
        public static new readonly BindableProperty DateProperty =
            BindableProperty.Create(nameof(Date), typeof(DateTime?), typeof(BorderlessDatePicker), null, BindingMode.TwoWay,
                propertyChanged: (b, o, n) => ((DatePicker)b).Date = (n as DateTime?) ?? ((DatePicker)b).MinimumDate);

        public static readonly BindableProperty PlaceholderProperty =
            BindableProperty.Create(nameof(Placeholder), typeof(string), typeof(BorderlessDatePicker), default(string));

        public static readonly BindableProperty ClearButtonProperty =
            BindableProperty.Create(nameof(ClearButton), typeof(bool), typeof(BorderlessDatePicker), false);

        public static readonly BindableProperty ValidationStateProperty =
            BindableProperty.Create(nameof(ValidationState), typeof(EntryValidationState), typeof(BorderlessDatePicker), EntryValidationState.None);

        public new DateTime? Date
        {
            get => (DateTime?)GetValue(DateProperty);
            set => SetValue(DateProperty, value);
        }

        public string Placeholder
        {
            get => (string)GetValue(PlaceholderProperty);
            set => SetValue(PlaceholderProperty, value);
        }

        public bool ClearButton
        {
            get => (bool)GetValue(ClearButtonProperty);
            set => SetValue(ClearButtonProperty, value);
        }

        public EntryValidationState ValidationState
        {
            get => (EntryValidationState)GetValue(ValidationStateProperty);
            set => SetValue(ValidationStateProperty, value);
        }

        private DateTime _pickerDate;

        public BorderlessDatePicker()
        {
            base.Date = MinimumDate;
        }

        protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            // Both dates are named Date: only a change of the plain picker's date (a date picked
            // in the dialog) fills the nullable one.
            if (propertyName != DatePicker.DateProperty.PropertyName || base.Date == _pickerDate)
                return;
            _pickerDate = base.Date;
            if (Date.HasValue || _pickerDate != MinimumDate)
                Date = _pickerDate;
        }
    }

    /// <summary>Time picker without border, with its own horizontal text alignment.</summary>
    public class BorderlessTimePicker : TimePicker
    {
        public static readonly BindableProperty HorizontalTextAlignmentProperty =
            BindableProperty.Create(nameof(HorizontalTextAlignment), typeof(TextAlignment), typeof(BorderlessTimePicker), TextAlignment.Start);

        public TextAlignment HorizontalTextAlignment
        {
            get => (TextAlignment)GetValue(HorizontalTextAlignmentProperty);
            set => SetValue(HorizontalTextAlignmentProperty, value);
        }
    }
}
