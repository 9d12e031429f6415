using System.Runtime.CompilerServices;
using Xamarin.Forms;

namespace PelteTix.Controls
{
    /// <summary>
    /// Material form field: a title over the input once it holds a value, the input, an underline
    /// and the validation message. Validator runs on every change of the value and on leaving the
    /// field, and sets ValidationState, which the binding context reads back. Until the field has
    /// held a value or been left it is not judged (except in Always mode, which judges and shows the
    /// message at once).
    /// </summary>
    public abstract class MaterialEntryContentView : ContentView
    {
        public static readonly BindableProperty PlaceholderProperty =
            BindableProperty.Create(nameof(Placeholder), typeof(string), typeof(MaterialEntryContentView), default(string));

        public static readonly BindableProperty ValidationStateProperty =
            BindableProperty.Create(nameof(ValidationState), typeof(EntryValidationState), typeof(MaterialEntryContentView), EntryValidationState.None, BindingMode.TwoWay);

        public static readonly BindableProperty ValidatorProperty =
            BindableProperty.Create(nameof(Validator), typeof(EntryValidator), typeof(MaterialEntryContentView), default(EntryValidator));

        public static readonly BindableProperty ErrorMessageModeProperty =
            BindableProperty.Create(nameof(ErrorMessageMode), typeof(ErrorMessageMode), typeof(MaterialEntryContentView), ErrorMessageMode.Auto);

        public static readonly BindableProperty EntryMarginProperty =
            BindableProperty.Create(nameof(EntryMargin), typeof(double), typeof(MaterialEntryContentView), 0d);

        public static readonly BindableProperty FontFamilyProperty =
            BindableProperty.Create(nameof(FontFamily), typeof(string), typeof(MaterialEntryContentView), default(string));

        public static readonly BindableProperty FontSizeProperty =
            BindableProperty.Create(nameof(FontSize), typeof(double), typeof(MaterialEntryContentView), Theme.NormalFont);

        private readonly Label _titleLabel;
        private readonly BoxView _underline;
        private readonly Label _errorLabel;
        private string _errorText;
        private bool _touched;

        protected MaterialEntryContentView(View input)
        {
            Input = input;
            input.Margin = new Thickness(0, EntryMargin);
            _titleLabel = new Label { FontSize = Theme.SmallFont, TextColor = Theme.SecondaryText, IsVisible = false };
            _underline = new BoxView { HeightRequest = 1, Color = Theme.DividerColor };
            _errorLabel = new Label { FontSize = Theme.SmallFont, TextColor = Theme.Error, IsVisible = false };
            input.Focused += (s, e) => { SetValue(IsFocusedPropertyKey, true); UpdateLook(); };
            input.Unfocused += (s, e) =>
            {
                _touched = true;
                Validate();
                SetValue(IsFocusedPropertyKey, false);
            };
            Content = new StackLayout { Spacing = 0, Children = { _titleLabel, input, _underline, _errorLabel } };
        }

        /// <summary>The view that takes the user's input.</summary>
        protected View Input { get; }

        /// <summary>The value the validator checks.</summary>
        protected abstract object Value { get; }

        /// <summary>True when the field holds something, so the title shows over it.</summary>
        protected abstract bool HasValue { get; }

        public string Placeholder
        {
            get => (string)GetValue(PlaceholderProperty);
            set => SetValue(PlaceholderProperty, value);
        }

        public EntryValidationState ValidationState
        {
            get => (EntryValidationState)GetValue(ValidationStateProperty);
            set => SetValue(ValidationStateProperty, value);
        }

        public EntryValidator Validator
        {
            get => (EntryValidator)GetValue(ValidatorProperty);
            set => SetValue(ValidatorProperty, value);
        }

        public ErrorMessageMode ErrorMessageMode
        {
            get => (ErrorMessageMode)GetValue(ErrorMessageModeProperty);
            set => SetValue(ErrorMessageModeProperty, value);
        }

        public double EntryMargin
        {
            get => (double)GetValue(EntryMarginProperty);
            set => SetValue(EntryMarginProperty, value);
        }

        public string FontFamily
        {
            get => (string)GetValue(FontFamilyProperty);
            set => SetValue(FontFamilyProperty, value);
        }

        public double FontSize
        {
            get => (double)GetValue(FontSizeProperty);
            set => SetValue(FontSizeProperty, value);
        }

        /// <summary>
        /// Runs the validator on the current value; without a validator the state stays as the
        /// binding context set it.
        /// </summary>
        public void Validate()
        {
            var validator = Validator;
            if (validator == null)
                return;
            _errorText = validator(Value);
            ValidationState = _errorText == null ? EntryValidationState.Valid : EntryValidationState.Invalid;
            UpdateLook();
        }

        /// <summary>Back to the state before any validation, e.g. when a form starts again.</summary>
        public void ClearValidation()
        {
            _touched = false;
            _errorText = null;
            ValidationState = EntryValidationState.None;
            UpdateLook();
        }

        /// <summary>Called by the subclasses when the user changes the value.</summary>
        protected void OnValueChanged()
        {
            _touched |= HasValue;
            if (_touched || ErrorMessageMode == ErrorMessageMode.Always)
                Validate();
            UpdateLook();
        }

        protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            // An implicit style sets properties inside the base constructor, before the input exists.
            if (Input == null)
                return;
            if (propertyName == EntryMarginProperty.PropertyName)
                Input.Margin = new Thickness(0, EntryMargin);
            else if (propertyName == ValidationStateProperty.PropertyName || propertyName == PlaceholderProperty.PropertyName
                     || propertyName == ErrorMessageModeProperty.PropertyName)
                UpdateLook();
            // Validators read the binding context (e.g. UsageDayCell), so none runs before it is set.
            else if (propertyName == ValidatorProperty.PropertyName && BindingContext != null && (_touched || HasValue || ErrorMessageMode == ErrorMessageMode.Always))
                Validate();
            else if (propertyName == IsEnabledProperty.PropertyName)
                Input.IsEnabled = IsEnabled;
        }

        /// <summary>Shows the title, the underline colour and the message for the current state.</summary>
        protected virtual void UpdateLook()
        {
            _titleLabel.Text = Placeholder;
            _titleLabel.IsVisible = HasValue && !string.IsNullOrEmpty(Placeholder);
            var invalid = ValidationState == EntryValidationState.Invalid;
            _underline.Color = invalid ? Theme.Error : IsFocused ? Theme.Accent : Theme.DividerColor;
            _errorLabel.Text = invalid ? _errorText : null;
            _errorLabel.IsVisible = invalid && !string.IsNullOrWhiteSpace(_errorText)
                && (ErrorMessageMode == ErrorMessageMode.Always || ErrorMessageMode == ErrorMessageMode.Auto && _touched);
        }
    }
}
