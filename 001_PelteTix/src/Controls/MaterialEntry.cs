/*
 * Wraps a BorderlessEntry in the material field layout and mirrors the usual Entry properties.
 * Each one is bound from this view onto the inner entry: Text and PasswordHidden both ways, the
 * rest one way. Every text change in the entry runs the base class's OnValueChanged, which
 * validates and updates the title and underline. The return key's Completed is re-raised with this
 * view as the sender. Behaviours such as the digits-only one act on this view's Text, which the
 * two-way binding carries to and from the inner entry.
 */
using System;
using System.Windows.Input;
using Xamarin.Forms;

namespace PelteTix.Controls
{
    /// <summary>Material text field around a borderless entry.</summary>
    public class MaterialEntry : MaterialEntryContentView
    {
        /// <summary>
        /// Two-way by default, so a view model bound to Text receives what the user types without
        /// having to set the mode.
        /// </summary>
        public static readonly BindableProperty TextProperty =
            BindableProperty.Create(nameof(Text), typeof(string), typeof(MaterialEntry), default(string), BindingMode.TwoWay);

        public static readonly BindableProperty KeyboardProperty =
            BindableProperty.Create(nameof(Keyboard), typeof(Keyboard), typeof(MaterialEntry), Keyboard.Default);

        /// <summary>
        /// int.MaxValue leaves the length unlimited until a field sets its own.
        /// </summary>
        public static readonly BindableProperty MaxLengthProperty =
            BindableProperty.Create(nameof(MaxLength), typeof(int), typeof(MaterialEntry), int.MaxValue);

        public static readonly BindableProperty ReturnTypeProperty =
            BindableProperty.Create(nameof(ReturnType), typeof(ReturnType), typeof(MaterialEntry), ReturnType.Default);

        public static readonly BindableProperty ReturnCommandProperty =
            BindableProperty.Create(nameof(ReturnCommand), typeof(ICommand), typeof(MaterialEntry), default(ICommand));

        public static readonly BindableProperty ReturnCommandParameterProperty =
            BindableProperty.Create(nameof(ReturnCommandParameter), typeof(object), typeof(MaterialEntry), default(object));

        public static readonly BindableProperty IsPasswordProperty =
            BindableProperty.Create(nameof(IsPassword), typeof(bool), typeof(MaterialEntry), false);

        /// <summary>
        /// True by default, so a password field starts masked.
        /// </summary>
        public static readonly BindableProperty PasswordHiddenProperty =
            BindableProperty.Create(nameof(PasswordHidden), typeof(bool), typeof(MaterialEntry), true, BindingMode.TwoWay);

        public static readonly BindableProperty IsSpellCheckEnabledProperty =
            BindableProperty.Create(nameof(IsSpellCheckEnabled), typeof(bool), typeof(MaterialEntry), true);

        public static readonly BindableProperty IsTextPredictionEnabledProperty =
            BindableProperty.Create(nameof(IsTextPredictionEnabled), typeof(bool), typeof(MaterialEntry), true);

        /// <summary>Set on fields the page must not scroll into view when they take the focus.</summary>
        public static readonly BindableProperty NoScrollProperty =
            BindableProperty.Create(nameof(NoScroll), typeof(bool), typeof(MaterialEntry), false);

        private readonly BorderlessEntry _entry;

        /// <summary>
        /// Every material entry gets the clear button, which the renderer shows at the end of the
        /// field.
        /// </summary>
        public MaterialEntry() : this(new BorderlessEntry { ClearButton = true })
        {
        }

        private MaterialEntry(BorderlessEntry entry) : base(entry)
        {
            _entry = entry;
            Forward(Entry.TextProperty, nameof(Text), BindingMode.TwoWay);
            Forward(Entry.PlaceholderProperty, nameof(Placeholder));
            Forward(InputView.KeyboardProperty, nameof(Keyboard));
            Forward(InputView.MaxLengthProperty, nameof(MaxLength));
            Forward(Entry.ReturnTypeProperty, nameof(ReturnType));
            Forward(Entry.ReturnCommandProperty, nameof(ReturnCommand));
            Forward(Entry.ReturnCommandParameterProperty, nameof(ReturnCommandParameter));
            Forward(Entry.IsPasswordProperty, nameof(IsPassword));
            // IsPassword also drives ShowPasswordButton, so each password field gets the show/hide
            // toggle and no other field can have one.
            Forward(BorderlessEntry.ShowPasswordButtonProperty, nameof(IsPassword));
            // Two-way, so a change made on the inner entry, such as one from the toggle, flows
            // back to this view and its binding.
            Forward(BorderlessEntry.PasswordHiddenProperty, nameof(PasswordHidden), BindingMode.TwoWay);
            Forward(InputView.IsSpellCheckEnabledProperty, nameof(IsSpellCheckEnabled));
            Forward(Entry.IsTextPredictionEnabledProperty, nameof(IsTextPredictionEnabled));
            // One way: the state computed by Validate here reaches the inner entry, whose renderer
            // draws the validation icon from it.
            Forward(BorderlessEntry.ValidationStateProperty, nameof(ValidationState));
            Forward(Entry.FontFamilyProperty, nameof(FontFamily));
            Forward(Entry.FontSizeProperty, nameof(FontSize));
            // TextChanged fires for typed and bound changes alike, so setting Text from code also
            // validates once the field is touched.
            _entry.TextChanged += (s, e) => OnValueChanged();
            // Re-raised with this view as the sender, so handlers never see the inner entry.
            _entry.Completed += (s, e) => Completed?.Invoke(this, e);
        }

        /// <summary>Raised when the user confirms the text with the keyboard's return key.</summary>
        public event EventHandler Completed;

        /// <summary>
        /// Binds a property of the inner entry to a property of this view by name, with this view
        /// as the source. With BindingMode.OneWay the entry follows and never writes back.
        /// </summary>
        private void Forward(BindableProperty entryProperty, string path, BindingMode mode = BindingMode.OneWay) =>
            _entry.SetBinding(entryProperty, new Binding(path, mode, source: this));

        /// <summary>The entry that takes the focus, e.g. when the previous field's return moves on.</summary>
        public View FocusableView => _entry;

        protected override object Value => Text;

        /// <summary>
        /// Empty text counts as no value, so the title hides and a change to empty text alone does
        /// not mark the field touched.
        /// </summary>
        protected override bool HasValue => !string.IsNullOrEmpty(Text);

        public string Text
        {
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }

        /// <summary>
        /// The converter lets XAML give the keyboard by name, such as Numeric.
        /// </summary>
        [TypeConverter(typeof(KeyboardTypeConverter))]
        public Keyboard Keyboard
        {
            get => (Keyboard)GetValue(KeyboardProperty);
            set => SetValue(KeyboardProperty, value);
        }

        public int MaxLength
        {
            get => (int)GetValue(MaxLengthProperty);
            set => SetValue(MaxLengthProperty, value);
        }

        public ReturnType ReturnType
        {
            get => (ReturnType)GetValue(ReturnTypeProperty);
            set => SetValue(ReturnTypeProperty, value);
        }

        public ICommand ReturnCommand
        {
            get => (ICommand)GetValue(ReturnCommandProperty);
            set => SetValue(ReturnCommandProperty, value);
        }

        public object ReturnCommandParameter
        {
            get => GetValue(ReturnCommandParameterProperty);
            set => SetValue(ReturnCommandParameterProperty, value);
        }

        public bool IsPassword
        {
            get => (bool)GetValue(IsPasswordProperty);
            set => SetValue(IsPasswordProperty, value);
        }

        public bool PasswordHidden
        {
            get => (bool)GetValue(PasswordHiddenProperty);
            set => SetValue(PasswordHiddenProperty, value);
        }

        public bool IsSpellCheckEnabled
        {
            get => (bool)GetValue(IsSpellCheckEnabledProperty);
            set => SetValue(IsSpellCheckEnabledProperty, value);
        }

        public bool IsTextPredictionEnabled
        {
            get => (bool)GetValue(IsTextPredictionEnabledProperty);
            set => SetValue(IsTextPredictionEnabledProperty, value);
        }

        public bool NoScroll
        {
            get => (bool)GetValue(NoScrollProperty);
            set => SetValue(NoScrollProperty, value);
        }
    }
}
