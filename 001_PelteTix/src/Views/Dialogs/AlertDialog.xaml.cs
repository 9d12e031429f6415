/*
 * Builds a full-screen modal alert whose colors, icon and tint depend on the alert type. It adds
 * one formatted paragraph label for each content string and one button for each button label, then
 * reports the index of the pressed button to the caller's callback once the page has been popped.
 * Button commands and the back button both go through Button_OnClicked, and a busy flag that is
 * never reset lets that path run at most once per page. The status bar takes the page color while
 * the page is shown and gets the stored color back when it disappears.
 */
using System;
using System.Threading.Tasks;
using PelteTix.Controls;
using PelteTix.Extensions;
using PelteTix.Helpers;
using PelteTix.Services;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;
using Application = Xamarin.Forms.Application;

namespace PelteTix.Views.Dialogs
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AlertDialog : ContentPage
    {
        /// <summary>
        /// Receives the zero-based index of the pressed button; if it is null, the page still
        /// closes and nothing is reported.
        /// </summary>
        private readonly Action<int> _callback;
        /// <summary>
        /// True only when exactly one button exists, so a back press maps to index 0 without any
        /// ambiguity.
        /// </summary>
        private readonly bool _backButtonAllowed;
        /// <summary>
        /// Holds the value returned when the status bar color was set on appearing, so that it can
        /// be passed back on disappearing.
        /// </summary>
        private Color _previousStatusBarColor;
        private bool _isBusy;

        public AlertDialog(FullScreenAlertType type, string title, string[] content, string[] buttons, Action<int> callback,
            Command<string> linkCommand = null)
        {
            InitializeComponent();

            _callback = callback;

            Color textColor;
            Color accentColor;
            Color linkColor;

            // Any type other than Success or Info falls into the default branch, and only that
            // branch gives accent and links different colors.
            switch (type)
            {
                case FullScreenAlertType.Success:
                    BackgroundColor = Theme.Success;
                    accentColor = linkColor = Theme.Primary;
                    Img.Source = "ic_success_very_big";
                    Img.TintColor = TitleLabel.TextColor = textColor = Theme.SuccessContrast;
                    break;

                case FullScreenAlertType.Info:
                    BackgroundColor = Theme.Primary;
                    accentColor = linkColor = Theme.Accent;
                    Img.Source = "ic_warning_very_big";
                    Img.TintColor = TitleLabel.TextColor = textColor = Theme.PrimaryContrast;
                    break;

                default:
                    BackgroundColor = Theme.Error;
                    accentColor = Theme.Accent;
                    linkColor = Theme.Primary;
                    Img.Source = "ic_warning_very_big";
                    Img.TintColor = TitleLabel.TextColor = textColor = Theme.ErrorContrast;
                    break;
            }

            // A null, empty or whitespace-only title hides the label instead of leaving a blank
            // line.
            if (string.IsNullOrWhiteSpace(title))
            {
                TitleLabel.IsVisible = false;
            }
            else
            {
                TitleLabel.Text = title;
            }

            // A null content array leaves the text container empty; otherwise every string gets
            // its own label with the same colors and link command.
            if (content != null)
            {
                foreach (var text in content)
                {
                    TextContainer.Children.Add(new AutoFormatLabel
                    {
                        Text = text,
                        TextColor = textColor,
                        AccentColor = accentColor,
                        LinkColor = linkColor,
                        Command = linkCommand,
                        Style = Application.Current.Resources.GetStyle("ParagraphStyle")
                    });
                }
            }
            
            // With no labels given, a single accept button is shown, which also enables the back
            // button.
            if (buttons == null)
            {
                buttons = new[] {I18N.Resources.AppTexts.ButtonAccept};
            }

            // For example, two buttons give false, so a back press is consumed but closes nothing.
            _backButtonAllowed = buttons.Length == 1;

            var i = 0;

            Color buttonTextColor;
            Color buttonBorderColor;

            // The buttons invert the page scheme, using the contrast color for fill and border and
            // the page color for the text.
            switch (type)
            {
                case FullScreenAlertType.Success:
                    buttonTextColor = Theme.Success;
                    buttonBorderColor = Theme.SuccessContrast;
                    break;

                case FullScreenAlertType.Info:
                    buttonTextColor = Theme.Primary;
                    buttonBorderColor = Theme.PrimaryContrast;
                    break;

                default:
                    buttonTextColor = Theme.Error;
                    buttonBorderColor = Theme.ErrorContrast;
                    break;
            }

            // The index is both the command parameter and the AutomationId suffix, so the third
            // button sends 2 and is named button_2.
            foreach (var b in buttons)
            {
                ButtonsContainer.Children.Add(new CustomButton
                {
                    AutomationId = $"button_{i}",
                    Text = b,
                    TextColor = buttonTextColor,
                    BorderColor = buttonBorderColor,
                    BackgroundColor = buttonBorderColor,
                    Command = new Command<int>(Button_OnClicked),
                    CommandParameter = i,
                    Style = Application.Current.Resources.GetStyle("PrimaryButtonStyle")
                });


                i++;
            }
        }

        private async void Button_OnClicked(int index)
        {
            if (_isBusy)
            {
                return;
            }

            _isBusy = true;

            // The pop is awaited before the callback runs, so the caller acts only after this
            // dialog has been dismissed.
            await Navigation.PopModalAsyncIfCurrent(this);

            _callback?.Invoke(index);
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();

            // The status bar color is applied only after a 100 ms wait that follows the base call.
            await Task.Delay(100);

            _previousStatusBarColor = PlatformSpecific.Current.SystemStatusBarColor(BackgroundColor);
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            PlatformSpecific.Current.SystemStatusBarColor(_previousStatusBarColor);
        }

        protected override bool OnBackButtonPressed()
        {
            if (_backButtonAllowed)
            {
                Button_OnClicked(0);
            }

            // Returning true consumes every back press, including when several buttons make it do
            // nothing.
            return true;
        }
    }
}
