/*
 * Wraps a Forms Picker in the material field of MaterialEntryContentView. The picker is bound to
 * this control's own bindable properties, so pages bind here and the picker follows. SelectedIndex
 * and SelectedItem are bound both ways; the items, title, font family and font size flow one way
 * into the picker. The picker's SelectedIndexChanged handler calls OnValueChanged and then may run
 * the command. Value and HasValue are read straight from the inner picker.
 */
using System.Collections;
using System.Collections.Generic;
using System.Windows.Input;
using Xamarin.Forms;

namespace PelteTix.Controls
{
    /// <summary>
    /// Material field around a picker. A selection made by the user runs
    /// SelectedIndexChangedCommand with the selected item; losing the selection (the list
    /// cleared or replaced) does not.
    /// </summary>
    public class MaterialPicker : MaterialEntryContentView
    {
        public static readonly BindableProperty ItemsSourceProperty =
            BindableProperty.Create(nameof(ItemsSource), typeof(IList), typeof(MaterialPicker), default(IList));

        /// <summary>
        /// Defaults to -1, the index that HasValue below treats as no selection.
        /// </summary>
        public static readonly BindableProperty SelectedIndexProperty =
            BindableProperty.Create(nameof(SelectedIndex), typeof(int), typeof(MaterialPicker), -1, BindingMode.TwoWay);

        public static readonly BindableProperty SelectedItemProperty =
            BindableProperty.Create(nameof(SelectedItem), typeof(object), typeof(MaterialPicker), default(object), BindingMode.TwoWay);

        public static readonly BindableProperty SelectedIndexChangedCommandProperty =
            BindableProperty.Create(nameof(SelectedIndexChangedCommand), typeof(ICommand), typeof(MaterialPicker), default(ICommand));

        private readonly Picker _picker;

        public MaterialPicker() : this(new Picker())
        {
        }

        /// <summary>
        /// The picker is passed in so that one instance both reaches the base constructor and is
        /// kept in _picker. A constructor cannot create a local before its base call.
        /// </summary>
        private MaterialPicker(Picker picker) : base(picker)
        {
            _picker = picker;
            Forward(Picker.ItemsSourceProperty, nameof(ItemsSource));
            Forward(Picker.SelectedIndexProperty, nameof(SelectedIndex), BindingMode.TwoWay);
            Forward(Picker.SelectedItemProperty, nameof(SelectedItem), BindingMode.TwoWay);
            // The field's Placeholder is shown as the picker's Title.
            Forward(Picker.TitleProperty, nameof(Placeholder));
            Forward(Picker.FontFamilyProperty, nameof(FontFamily));
            Forward(Picker.FontSizeProperty, nameof(FontSize));
            _picker.SelectedIndexChanged += (s, e) =>
            {
                OnValueChanged();
                var command = SelectedIndexChangedCommand;
                // OnValueChanged above runs on every index change. This index check is what skips
                // the command when the picker has no selection. CanExecute is asked with the same
                // item that Execute receives.
                if (command != null && _picker.SelectedIndex >= 0 && command.CanExecute(_picker.SelectedItem))
                    command.Execute(_picker.SelectedItem);
            };
        }

        /// <summary>
        /// This control is the binding source, so with the default OneWay mode the picker only
        /// reads these values. Only the selection bindings pass TwoWay and write back.
        /// </summary>
        private void Forward(BindableProperty pickerProperty, string path, BindingMode mode = BindingMode.OneWay) =>
            _picker.SetBinding(pickerProperty, new Binding(path, mode, source: this));

        protected override object Value => _picker.SelectedItem;

        protected override bool HasValue => _picker.SelectedIndex >= 0;

        public IList ItemsSource
        {
            get => (IList)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        /// <summary>How each item shows; set it before ItemsSource, as on a Forms picker.</summary>
        public BindingBase ItemDisplayBinding
        {
            get => _picker.ItemDisplayBinding;
            set => _picker.ItemDisplayBinding = value;
        }

        /// <summary>The texts to pick from when there is no ItemsSource.</summary>
        public IList<string> Items => _picker.Items;

        public int SelectedIndex
        {
            get => (int)GetValue(SelectedIndexProperty);
            set => SetValue(SelectedIndexProperty, value);
        }

        public object SelectedItem
        {
            get => GetValue(SelectedItemProperty);
            set => SetValue(SelectedItemProperty, value);
        }

        public ICommand SelectedIndexChangedCommand
        {
            get => (ICommand)GetValue(SelectedIndexChangedCommandProperty);
            set => SetValue(SelectedIndexChangedCommandProperty, value);
        }
    }
}
