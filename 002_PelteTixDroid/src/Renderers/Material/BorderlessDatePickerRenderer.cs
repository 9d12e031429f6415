/*
 * Renders BorderlessDatePicker as a read-only EditText with no background, margins or padding,
 * showing the formatted date or a placeholder. Tapping or focusing it opens a DatePickerDialog.
 * The dialog is built lazily in OnTextFieldClicked, kept in _dialog while open, and torn down by
 * CleanDialogAndFocus once a date is picked or cleared. The element's IsFocused tracks whether it
 * is open. Minimum and maximum dates reach the dialog only while one exists, so they are reapplied
 * each time one is built, including after an orientation change.
 */
using System;
using System.ComponentModel;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Util;
using Android.Views;
using Android.Widget;
using PelteTix.Controls;
using PelteTix.Droid.Extensions;
using PelteTix.Droid.Helpers;
using PelteTix.Droid.Renderers.Material;
using PelteTix.I18N;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Color = Xamarin.Forms.Color;
using View = Android.Views.View;

[assembly: ExportRenderer(typeof(BorderlessDatePicker), typeof(BorderlessDatePickerRenderer))]

namespace PelteTix.Droid.Renderers.Material
{
    /// <summary>
    /// Renders an Android <see cref="EditText" /> as a <see cref="BorderlessDatePicker" />.
    /// </summary>
    /// <seealso cref="ViewRenderer{BorderlessDatePicker, EditText}" />
    public class BorderlessDatePickerRenderer : ViewRenderer<BorderlessDatePicker, EditText>
    {
        /// <summary>
        /// Guards _showingDialog so two overlapping open requests, such as a click and a focus
        /// request, cannot both start building a dialog.
        /// </summary>
        private readonly object _dialogLock;
        private DatePickerDialog _dialog;
        /// <summary>
        /// Makes the managed cleanup in Dispose run at most once.
        /// </summary>
        private bool _disposed;
        private TextColorSwitcher _textColorSwitcher;
        /// <summary>
        /// This is true only while OnTextFieldClicked is building and showing a dialog; it does not
        /// mean a dialog is visible.
        /// </summary>
        private bool _showingDialog;


        /// <summary>
        /// These icons are shared by every instance and built once on first use. They are tinted
        /// with theme colors only, so no per-picker state is needed.
        /// </summary>
        private static Drawable _validIcon, _invalidIcon;

        /// <summary>
        /// Initializes a new instance of the <see cref="BorderlessDatePickerRenderer"/> class.
        /// </summary>
        /// <param name="context">The context.</param>
        public BorderlessDatePickerRenderer(Context context) : base(context)
        {
            _dialogLock = new object();
            AutoPackage = false;

            if (AndroidVersion.IsLollipopOrNewer)
            {
                // The subscription lets an open dialog be rebuilt on rotation. Dispose removes it
                // under the same version check; otherwise Device.Info would keep a reference to
                // this renderer.
                Device.Info.PropertyChanged += DeviceInfoPropertyChanged;
            }
        }

        [Obsolete("This constructor is obsolete as of version 2.5. Please use BorderlessDatePickerRenderer(Context) instead.")]
        public BorderlessDatePickerRenderer(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : this(Android.App.Application.Context)
        {
        }

        /// <summary>
        /// Releases the unmanaged resources used by the object and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">
        /// True to release both managed and unmanaged resources; false to release only unmanaged resources.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // Only the managed cleanup is guarded; base.Dispose still runs on every call.
            if (disposing && !_disposed)
            {
                if (AndroidVersion.IsLollipopOrNewer)
                {
                    Device.Info.PropertyChanged -= DeviceInfoPropertyChanged;
                }

                _disposed = true;

                if (_dialog != null)
                {
                    if (AndroidVersion.IsLollipopOrNewer)
                    {
                        _dialog.CancelEvent -= OnCancelButtonClicked;
                    }

                    _dialog.Hide();
                    _dialog.Dispose();
                    _dialog = null;
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the native control.
        /// </summary>
        /// <returns>EditText.</returns>
        /// <remarks>
        /// If the native EditText has to display a Placeholder
        /// when the text is empty the code becomes more complicated that is better to
        /// return a clickable EditText (disabled) and don't allow any manual change of the text.
        /// </remarks>
        protected override EditText CreateNativeControl()
        {
            // The field is not focusable, so no soft keyboard opens, but it stays clickable so
            // taps reach TextFieldClickHandler. Tag lets that shared handler find this renderer.
            return new EditText(Context)
            {
                Focusable = false,
                Clickable = true,
                Tag = this
            };
        }

        /// <summary>
        /// Listens for <see cref="View.Click" /> events.
        /// </summary>
        private class TextFieldClickHandler : Java.Lang.Object, View.IOnClickListener
        {
            public void OnClick(View v)
            {
                ((BorderlessDatePickerRenderer)v.Tag).OnTextFieldClicked();
            }

            /// <summary>
            /// One stateless listener serves every picker; it reads the owning renderer back from
            /// the view's Tag set in CreateNativeControl.
            /// </summary>
            public static readonly TextFieldClickHandler Instance = new TextFieldClickHandler();
        }

        /// <summary>
        /// Handles element changed of the Picker element.
        /// </summary>
        /// <param name="e">Element changed argument.</param>
        protected override void OnElementChanged(ElementChangedEventArgs<BorderlessDatePicker> e)
        {
            base.OnElementChanged(e);

            // On first attachment, the renderer builds its own EditText, wires the click listener
            // and installs it. The switcher takes the EditText's initial TextColors for later use
            // by UpdateTextColor.
            if (e.OldElement == null)
            {
                var textView = CreateNativeControl();
                textView.SetSingleLine(true);
                textView.SetOnClickListener(TextFieldClickHandler.Instance);
                SetNativeControl(textView);
                _textColorSwitcher = new TextColorSwitcher(textView.TextColors, false);
            }

            if (e.NewElement != null && Control != null)
            {
                // Margins and padding on both the native control and this renderer view are
                // zeroed, and the background that draws the underline is removed, so the field
                // sits flush in its container.
                MarginLayoutParams lp = new ViewGroup.MarginLayoutParams(Control.LayoutParameters);
                lp.SetMargins(0, 0, 0, 0);
                LayoutParameters = lp;
                Control.LayoutParameters = lp;
                Control.SetPadding(0, 0, 0, 0);
                SetPadding(0, 0, 0, 0);
                Control.Background = null;
                // Removing the key listener stops hardware keys from editing the text; the date
                // only changes through the dialog.
                Control.KeyListener = null;
                // Each setter reads the element, so they all run after the control exists. The
                // min/max calls do nothing here unless a dialog is already open.
                SetDate();
                UpdateFont();
                UpdateMinimumDate();
                UpdateMaximumDate();
                UpdateTextColor();
                UpdateCompoundDrawables();
            }
        }

        /// <summary>
        /// Called when [element property changed].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="PropertyChangedEventArgs" /> instance containing the event data.</param>
        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Date, Format and Placeholder all feed the displayed text, so each of them re-runs
            // SetDate. Focus and validation state decide which end icon appears.
            switch (e.PropertyName)
            {
                case "Date":
                case "Format":
                case "Placeholder":
                    SetDate();
                    break;
                case "MinimumDate":
                    UpdateMinimumDate();
                    break;
                case "MaximumDate":
                    UpdateMaximumDate();
                    break;
                case "TextColor":
                    UpdateTextColor();
                    break;
                case "FontSize":
                case "FontFamily":
                case "FontAttributes":
                    UpdateFont();
                    break;
                case "IsFocused":
                case "ValidationState":
                    UpdateCompoundDrawables();
                    break;
            }

            base.OnElementPropertyChanged(sender, e);
        }

        /// <summary>
        /// Runs after a date is picked or cleared, or when focus is taken away. It reports the
        /// element as unfocused, drops native focus, detaches the cancel handler and disposes the
        /// dialog. _dialog is left null, so the next click builds a fresh one.
        /// </summary>
        private void CleanDialogAndFocus()
        {
            ((IElementController)Element).SetValueFromRenderer(VisualElement.IsFocusedPropertyKey, false);
            Control.ClearFocus();

            if (_dialog != null)
            {
                if (AndroidVersion.IsLollipopOrNewer)
                {
                    _dialog.CancelEvent -= OnCancelButtonClicked;
                }

                _dialog.Dispose();
            }

            _dialog = null;
        }


        /// <summary>
        /// Calling Focus on the element opens the dialog as if the field were tapped. Unfocus hides
        /// and disposes any open dialog.
        /// </summary>
        protected override void OnFocusChangeRequested(object sender, VisualElement.FocusRequestArgs e)
        {
            if (e.Focus)
            {
                OnTextFieldClicked();
            }
            else
            {
                if (_dialog != null)
                {
                    _dialog.Hide();
                    CleanDialogAndFocus();
                }
            }
        }

        /// <summary>
        /// Creates the date picker dialog.
        /// </summary>
        /// <param name="year">The year.</param>
        /// <param name="month">The month.</param>
        /// <param name="day">The day.</param>
        /// <returns>DatePickerDialog.</returns>
        private DatePickerDialog CreateDatePickerDialog(int year, int month, int day)
        {
            var view = Element;


            // month is zero-based, as Android expects. Picking a date writes it to the element,
            // and the resulting property change re-runs SetDate through OnElementPropertyChanged.
            var dialog = new DatePickerDialog(Context, (o, e) =>
            {
                view.Date = e.Date;
                CleanDialogAndFocus();
            }, year, month, day);

            // With ClearButton set, a third, neutral button labelled from the translation
            // resources sets Date to null, so SetDate shows the placeholder.
            if (view.ClearButton)
            {
                dialog.SetButton3(Translator.GetString("Android_DatePicker_Clear_Button"), (sender, e) =>
                {
                    view.Date = null;
                    CleanDialogAndFocus();
                });
            }

            return dialog;
        }

        /// <summary>
        /// Devices the information property changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="PropertyChangedEventArgs" /> instance containing the event data.</param>
        
        private void DeviceInfoPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only an orientation change while the dialog is on screen matters. The dialog is
            // dismissed and rebuilt on the day currently selected in its picker, so the user's
            // unconfirmed choice is kept.
            if (e.PropertyName == nameof(Device.Info.CurrentOrientation))
            {
                try
                {
                    var dialog = _dialog;
                    if (dialog?.IsShowing == true)
                    {
                        dialog.Dismiss();
                        // DatePicker.Month is already zero-based, so it is passed on without the
                        // -1 used in OnTextFieldClicked. The min/max calls must follow the
                        // reassignment because they read _dialog.
                        _dialog = CreateDatePickerDialog(dialog.DatePicker.Year, dialog.DatePicker.Month, dialog.DatePicker.DayOfMonth);
                        UpdateMinimumDate();
                        UpdateMaximumDate();
                        if (AndroidVersion.IsLollipopOrNewer)
                        {
                            _dialog.CancelEvent += OnCancelButtonClicked;
                        }
                        _dialog.Show();
                    }
                }
                catch
                {
                    // ingored
                }
            }
        }

        /// <summary>
        /// Called when the text field is clicked.
        /// </summary>
        private void OnTextFieldClicked()
        {
            // If another open request is already in progress, this one returns at once. The flag
            // is set inside the lock, so only one caller gets past.
            lock (_dialogLock)
            {
                if (_showingDialog)
                {
                    return;
                }

                _showingDialog = true;
            }

            // A non-null _dialog means a dialog is already open, so a repeated tap does nothing.
            if (_dialog == null)
            {
                var view = Element;
                ((IElementController)Element).SetValueFromRenderer(VisualElement.IsFocusedPropertyKey, true);
                // With no date set, the dialog starts on today. DateTime months run 1 to 12 and
                // Android's run 0 to 11, hence Month - 1; for example, March (3) becomes 2.
                DateTime date = view.Date ?? DateTime.Today;
                _dialog = CreateDatePickerDialog(date.Year, date.Month - 1, date.Day);
                // The limits are applied after _dialog is assigned because UpdateMinimumDate and
                // UpdateMaximumDate act only on the stored dialog.
                UpdateMinimumDate();
                UpdateMaximumDate();
                if (AndroidVersion.IsLollipopOrNewer)
                {
                    _dialog.CancelEvent += OnCancelButtonClicked;
                }

                // A failure to show is swallowed, and the dialog object stays in _dialog.
                try
                {
                    _dialog.Show();
                }
                catch
                {
                    // ignored
                }
            }

            // The flag is cleared whether or not a dialog was shown, so later taps are accepted
            // again.
            lock (_dialogLock)
            {
                _showingDialog = false;
            }
        }

        private void OnCancelButtonClicked(object sender, EventArgs e)
        {
            // Unfocusing the element raises a focus change request that the renderer receives in
            // OnFocusChangeRequested with Focus false, which hides and cleans up the dialog.
            Element?.Unfocus();
        }

        /// <summary>
        /// Sets the date.
        /// </summary>
        private void SetDate()
        {
            // A null date shows the placeholder. Otherwise Format is used as a .NET date format
            // string; for example, "yyyy" shows only the year.
            DateTime? date = Element.Date;

            Control.Text = date.HasValue ? date.Value.ToString(Element.Format) : Element.Placeholder;
        }

        /// <summary>
        /// Updates the font.
        /// </summary>
        private void UpdateFont()
        {
            Control.Typeface = Element.ToTypeface();
            // FontSize is treated as scaled pixels, so the text follows the system font scale.
            Control.SetTextSize(ComplexUnitType.Sp, (float)Element.FontSize);
        }

        /// <summary>
        /// Updates the maximum date.
        /// </summary>
        private void UpdateMaximumDate()
        {
            if (_dialog != null)
            {
                // DateTime.MinValue is year 1, so adding 1969 years gives the Unix epoch at the
                // start of 1970. The result is milliseconds since the epoch in UTC, the unit
                // MaxDate takes; one day past the epoch gives 86,400,000.
                _dialog.DatePicker.MaxDate = (long)Element.MaximumDate.ToUniversalTime().Subtract(DateTime.MinValue.AddYears(1969)).TotalMilliseconds;
            }
        }

        /// <summary>
        /// Updates the minimum date.
        /// </summary>
        private void UpdateMinimumDate()
        {
            if (_dialog != null)
            {
                // Same epoch-milliseconds conversion as UpdateMaximumDate, applied to the lower
                // bound.
                _dialog.DatePicker.MinDate = (long)Element.MinimumDate.ToUniversalTime().Subtract(DateTime.MinValue.AddYears(1969)).TotalMilliseconds;
            }
        }

        /// <summary>
        /// Updates the color of the text.
        /// </summary>
        private void UpdateTextColor()
        {
            _textColorSwitcher?.UpdateTextColor(Control, Element.TextColor);
        }

        /// <summary>
        /// Each icon is mutated so its tint stays private, tinted with SrcIn, and sized to 85% of
        /// its intrinsic size. For example, a 48-pixel icon becomes 40.8, truncated to 40.
        /// </summary>
        private static void CreateDrawables()
        {
            Drawable Create(string name, int alpha, double scale, Color color)
            {
                var image = name.GetDrawable();
                image.Mutate();
                image.Alpha = alpha;
                image.SetColorFilter(new PorterDuffColorFilter(color.ToAndroid(), PorterDuff.Mode.SrcIn));
                image.SetBounds(0, 0, (int)(image.IntrinsicWidth * scale), (int)(image.IntrinsicHeight * scale));
                return image;
            }

            // _invalidIcon is built in the same step, so checking _validIcon alone is enough.
            if (_validIcon == null)
            {
                _validIcon = Create("ic_entry_valid", 255, 0.85, Theme.Success);
                _invalidIcon = Create("ic_entry_invalid", 255, 0.85, Theme.Error);
            }
        }

        private void UpdateCompoundDrawables()
        {
            CreateDrawables();

            Drawable right = null;


            {
                // While the field is focused, no icon is shown. Otherwise Valid or Invalid picks
                // the icon, and any other state leaves none.
                if (!Element.IsFocused)
                {
                    switch (Element.ValidationState)
                    {
                        case EntryValidationState.Valid:
                            right = _validIcon;
                            break;
                        case EntryValidationState.Invalid:
                            right = _invalidIcon;
                            break;
                    }
                }
            }

            try
            {
                // The icon goes in the end slot. If the control has already been disposed, the
                // call is skipped.
                Control?.SetCompoundDrawablesRelative(null, null, right, null);
            }
            catch (ObjectDisposedException)
            {
                // ignored
            }
        }
    }
}
