/*
 * Extends the stock Android entry renderer for BorderlessEntry by removing the native underline
 * and spacing and putting one icon at the end of the field: a password show/hide toggle, a clear
 * button or a validation mark. UpdateCompoundDrawables chooses that icon from focus, password
 * settings and ValidationState. It reruns on the relevant property changes and, while unfocused,
 * on every text change. OnDrawableTouchListener catches taps on the icon and flips PasswordHidden
 * or empties Text. Those element changes flow back through OnElementPropertyChanged to refresh the
 * control.
 */
using System;
using System.ComponentModel;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Text.Method;
using Android.Views;
using Android.Widget;
using PelteTix.Controls;
using PelteTix.Droid.Helpers;
using PelteTix.Droid.Renderers.Material;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using TextAlignment = Xamarin.Forms.TextAlignment;
using Color = Xamarin.Forms.Color;
using View = Android.Views.View;


[assembly: ExportRenderer(typeof(BorderlessEntry), typeof(BorderlessEntryRenderer))]
namespace PelteTix.Droid.Renderers.Material
{
    /// <summary>
    /// A <see cref="EntryRenderer"/> that adds clear button, password toggle button and validation icons.
    /// </summary>
    /// <seealso cref="EntryRenderer" />
    public class BorderlessEntryRenderer : EntryRenderer
    {
        /// <summary>
        /// These are static, so every entry shares one set of icons. Each CreateDrawables call
        /// replaces all five, tinted with the text color of the entry that called it.
        /// </summary>
        private static Drawable _passwordHideIcon, _passwordShowIcon, _clearIcon, _validIcon, _invalidIcon;

        /// <summary>
        /// Initializes a new instance of the <see cref="BorderlessEntryRenderer"/> class.
        /// </summary>
        /// <param name="context">The context.</param>
        public BorderlessEntryRenderer(Context context) : base(context)
        {
        }

        [Obsolete("This constructor is obsolete as of version 2.5. Please use BorderlessEntryRenderer(Context) instead.")]
        public BorderlessEntryRenderer(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : this(Android.App.Application.Context)
        {
        }

        /// <summary>
        /// A <see cref="View.IOnTouchListener" /> used to intercept touch events on <see cref="BorderlessEntry" /> CompoundDrawables.
        /// </summary>
        private class OnDrawableTouchListener : Java.Lang.Object, View.IOnTouchListener
        {
            private readonly BorderlessEntry _entry;

            public OnDrawableTouchListener(BorderlessEntry entry)
            {
                _entry = entry;
            }

            public bool OnTouch(View v, MotionEvent e)
            {
                try
                {
                    if (v is EditText editText && e.Action == MotionEventActions.Up)
                    {
                        // Index 2 of GetCompoundDrawables is the right-hand drawable. Only a
                        // finger lifted at or past the icon's left edge counts as a tap on it; for
                        // example, with Right at 500 and a 40-pixel icon, x must be 460 or more.
                        var drawable = editText.GetCompoundDrawables()[2];
                        if (drawable != null && e.GetX() >= editText.Right - drawable.Bounds.Width())
                        {
                            // Icons are matched by reference against the static fields, so only
                            // the instances currently stored there are recognized.
                            if (_entry.IsPassword && _entry.ShowPasswordButton && (drawable == _passwordShowIcon || drawable == _passwordHideIcon))
                            {
                                // The cursor position is saved and restored around the toggle.
                                // Changing PasswordHidden synchronously swaps the transformation
                                // method through OnElementPropertyChanged and TogglePassword.
                                int selectionStart = editText.SelectionStart;
                                _entry.PasswordHidden = !_entry.PasswordHidden;
                                editText.SetSelection(selectionStart);
                            }
                            else if (_entry.ClearButton && drawable == _clearIcon)
                            {
                                _entry.Text = "";
                                // Only the clear tap consumes the event. The password toggle
                                // returns false, so the EditText still handles the touch normally.
                                return true;
                            }
                        }
                    }
                }
                catch
                {

                }

                return false;
            }
        }

        /// <summary>
        /// Handles element changed of the Entry element.
        /// </summary>
        /// <param name="e">Element changed argument.</param>
        protected override void OnElementChanged(ElementChangedEventArgs<Entry> e)
        {
            base.OnElementChanged(e);
            // Without a native control nothing below can run, so the method stops early.
            if (Control is null)
            {
                return;
            }


            // Styling is applied once, when there was no previous element. On a later element
            // swap, the old element's TextChanged handler is removed instead, so it no longer
            // drives this renderer.
            if (e.OldElement == null)
            {
                // Should not show a Android's native Underline. This restores the same padding on all Control states: focused, notFocused, etc.
                {
                    Control.Background = null;
                    var lp = new MarginLayoutParams(Control.LayoutParameters);
                    lp.SetMargins(0, 0, 0, 0);
                    LayoutParameters = lp;
                    Control.LayoutParameters = lp;
                    Control.SetPadding(0, 0, 0, 0);
                    SetPadding(0, 0, 0, 0);
                }
            }
            else
            {
                if (e.OldElement is BorderlessEntry oldView)
                {
                    oldView.TextChanged -= TextChanged;
                }
            }

            if (e.NewElement != null)
            {
                if (Element is BorderlessEntry view)
                {
                    // Gap in pixels between the text and the end icon.
                    Control.CompoundDrawablePadding = 15;
                    // Each new element gets a new listener holding that element, replacing any
                    // previous touch listener on the control.
                    Control.SetOnTouchListener(new OnDrawableTouchListener(view));
                    view.TextChanged += TextChanged;
                    // The icons must exist before TogglePassword and UpdateCompoundDrawables pick
                    // one of them.
                    CreateDrawables(view);
                    TogglePassword(view);
                    UpdateCompoundDrawables(view);
                }
            }
        }

        /// <summary>
        /// Called when [element property changed].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="PropertyChangedEventArgs" /> instance containing the event data.</param>
        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);
            var view = (BorderlessEntry)Element;
            switch (e.PropertyName)
            {
                case nameof(BorderlessEntry.PasswordHidden):
                    TogglePassword(view);
                    break;
                case nameof(BorderlessEntry.TextColor):
                    // The password and clear icons are tinted with TextColor, so a color change
                    // rebuilds the icons before one is picked.
                    CreateDrawables(view);
                    UpdateCompoundDrawables(view);
                    break;
                case nameof(BorderlessEntry.IsPassword):
                case nameof(BorderlessEntry.ShowPasswordButton):
                case nameof(BorderlessEntry.ClearButton):
                case nameof(BorderlessEntry.ValidationState):
                case nameof(BorderlessEntry.IsFocused):
                    UpdateCompoundDrawables(view);
                    break;
            }
        }

        /// <summary>
        /// Toggles the password.
        /// </summary>
        /// <param name="view">The view.</param>
        private void TogglePassword(BorderlessEntry view)
        {
            if (view.IsPassword)
            {
                // A null transformation shows plain text; PasswordTransformationMethod masks each
                // character.
                Control.TransformationMethod = view.PasswordHidden ? PasswordTransformationMethod.Instance : null;

                if (view.ShowPasswordButton)
                {
                    UpdateCompoundDrawables(view);
                }
            }
        }

        private static void CreateDrawables(BorderlessEntry view)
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
            var color = view.TextColor;
            _passwordShowIcon = Create("ic_entry_password_show", 200, 0.85, color);
            _passwordHideIcon = Create("ic_entry_password_hide", 200, 0.85, color);
            _clearIcon = Create("ic_entry_clear", 255, 0.85, color);
            _validIcon = Create("ic_entry_valid", 255, 0.85, Theme.Success);
            _invalidIcon = Create("ic_entry_invalid", 255, 0.85, Theme.Error);

        }

        private void UpdateCompoundDrawables(BorderlessEntry view)
        {
            Drawable right = null;

            // While focused, a password field with ShowPasswordButton gets the toggle, and the
            // clear button is only the fallback. While unfocused, ValidationState decides, and the
            // toggle appears only when it is None.
            if (view.IsFocused)
            {
                if (view.IsPassword && view.ShowPasswordButton)
                {
                    // _passwordShowIcon is used while the text is hidden, and _passwordHideIcon
                    // while it is visible.
                    right = view.PasswordHidden ? _passwordShowIcon : _passwordHideIcon;
                }
                else if (view.ClearButton)
                {
                    right = _clearIcon;
                    // The clear icon stays in place but is invisible (alpha 0) on empty text. Once
                    // there is text it is drawn at 102 of 255, about 40% opacity. The alpha is set
                    // on the shared drawable.
                    right.Alpha = view.IsFocused && !string.IsNullOrEmpty(view.Text) ? 102 : 0;
                }
            }
            else
            {
                switch (view.ValidationState)
                {
                    case EntryValidationState.None:
                        if (view.IsPassword && view.ShowPasswordButton)
                        {
                            right = view.PasswordHidden ? _passwordShowIcon : _passwordHideIcon;
                        }
                        break;

                    case EntryValidationState.Valid:
                        right = _validIcon;
                        break;

                    case EntryValidationState.Invalid:
                        right = _invalidIcon;
                        break;
                }
            }

            try
            {
                // The icon goes in the end slot. If the control has already been disposed, the
                // call is skipped.
                Control?.SetCompoundDrawablesRelative(null, null, right, null);
            }
            catch (ObjectDisposedException) { }
        }

        /// <summary>
        /// Called when <see cref="Xamarin.Forms.Entry.TextChanged"/> event is raised.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="TextChangedEventArgs" /> instance containing the event data.</param>
        private void TextChanged(object sender, TextChangedEventArgs e)
        {
            var view = (BorderlessEntry)sender;
            // While focused, only the clear icon's alpha is updated, following the same empty-text
            // rule as UpdateCompoundDrawables without resetting the drawables. While unfocused,
            // the icon is chosen again from scratch.
            if (view.IsFocused)
            {
                _clearIcon.Alpha = string.IsNullOrEmpty(e.NewTextValue) ? 0 : 102;
            }
            else
            {
                UpdateCompoundDrawables(view);
            }
        }
    }
}
