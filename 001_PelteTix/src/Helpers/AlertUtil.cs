/*
 * Wraps Xamarin.Forms dialogs. Simple alerts, yes/no questions and action sheets use the main
 * page's built-in dialogs. The full-screen dialogs push a modal AlertDialog and turn its button
 * callback into an awaitable button index. The Success, Info and Error overloads only pick the
 * alert type and wrap a single text or button into arrays before delegating to
 * FullScreenAlertDialogAsync. ProcessCommonErrorsAsync maps a status code to one of the two common
 * alerts.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using PelteTix.I18N.Resources;
using PelteTix.Services;
using PelteTix.Views.Dialogs;
using Xamarin.Forms;

namespace PelteTix.Helpers
{
    public static class AlertUtil
    {
        /// <summary>
        /// A null buttonText falls back to the localized Accept text. With no Application.Current
        /// or MainPage, the ?. chain returns a null Task instead of showing anything, so callers
        /// that await need a main page in place.
        /// </summary>
        public static Task AlertAsync(string title, string message, string buttonText = null)
            => Application.Current?.MainPage?.DisplayAlert(
                title, message,
                buttonText ?? AppTexts.ButtonAccept);

        /// <summary>
        /// Shows the message with no title and the default Accept button.
        /// </summary>
        public static Task AlertAsync(string message)
            => AlertAsync(null, message, null);

        /// <summary>
        /// The result is true when the positive button (localized Yes by default) is pressed and
        /// false for the negative one.
        /// </summary>
        public static Task<bool> QuestionAsync(string title, string question, string positive = null, string negative = null)
            => Application.Current?.MainPage?.DisplayAlert(
                title, question,
                positive ?? AppTexts.ButtonYes,
                negative ?? AppTexts.ButtonNo);

        /// <summary>
        /// Because of the ?. chain, buttons is enumerated into an array only when a main page
        /// exists. The result is the text of the chosen option.
        /// </summary>
        public static Task<string> ChoiceAsync(string title, IEnumerable<string> buttons, string cancel = null, string destruction = null)
        {
            return Application.Current?.MainPage?.DisplayActionSheet(
                title,
                cancel,
                destruction,
                buttons.ToArray());
        }

        /// <summary>
        /// Completes when a button in the dialog is pressed, not when the modal is pushed. The
        /// TaskCompletionSource turns the dialog's index callback into the returned task, and
        /// TrySetResult means only the first reported index counts. linkCallback is wrapped in a
        /// Command&lt;string&gt; only when supplied.
        /// </summary>
        public static async Task<int> FullScreenAlertDialogAsync(FullScreenAlertType type, string title, string[] texts, string[] buttons, System.Action displayCallback = null, System.Action<string> linkCallback = null)
        {
            var tcs = new TaskCompletionSource<int>();

            // Unlike the simple alerts, this reads Application.Current.MainPage without null
            // checks, so a missing main page throws here.
            await Application.Current.MainPage.Navigation.PushModalAsync(new AlertDialog(
                type,
                title,
                texts,
                buttons,
                i => { tcs.TrySetResult(i); },
                linkCallback == null ? null : new Command<string>(linkCallback)));

            // displayCallback runs only after the push has completed plus a 10 ms pause, so it
            // fires once the dialog has been presented.
            await Task.Delay(10);
            displayCallback?.Invoke();
            // If AlertDialog never invokes its callback, this await never completes.
            return await tcs.Task;
        }


        #region SUCCESS

        public static async Task<int> SuccessDialogAsync(string title, string[] texts, string[] buttons, System.Action displayCallback = null)
        {
            return await FullScreenAlertDialogAsync(FullScreenAlertType.Success, title, texts, buttons, displayCallback);
        }

        /// <summary>
        /// Passes null for buttons, so AlertDialog decides what to show.
        /// </summary>
        public static async Task<int> SuccessDialogAsync(string title, string[] texts, System.Action displayCallback = null)
        {
            return await FullScreenAlertDialogAsync(FullScreenAlertType.Success, title, texts, null, displayCallback);
        }

        /// <summary>
        /// The single text becomes a one-element array, and buttons stay null.
        /// </summary>
        public static async Task<int> SuccessDialogAsync(string title, string text, System.Action displayCallback = null)
        {
            return await FullScreenAlertDialogAsync(FullScreenAlertType.Success, title, new[] { text }, null, displayCallback);
        }

        /// <summary>
        /// Both the text and the button label are wrapped as one-element arrays.
        /// </summary>
        public static async Task<int> SuccessDialogAsync(string title, string text, string buttonText, System.Action displayCallback = null)
        {
            return await FullScreenAlertDialogAsync(FullScreenAlertType.Success, title, new[] { text }, new[] { buttonText }, displayCallback);
        }

        #endregion SUCCESS


        #region INFO

        /// <summary>
        /// Same four overload shapes as the success dialogs, with the Info type.
        /// </summary>
        public static async Task<int> InfoDialogAsync(string title, string[] texts, string[] buttons, System.Action displayCallback = null)
        {
            return await FullScreenAlertDialogAsync(FullScreenAlertType.Info, title, texts, buttons, displayCallback);
        }

        public static async Task<int> InfoDialogAsync(string title, string[] texts, System.Action displayCallback = null)
        {
            return await FullScreenAlertDialogAsync(FullScreenAlertType.Info, title, texts, null, displayCallback);
        }

        public static async Task<int> InfoDialogAsync(string title, string text, System.Action displayCallback = null)
        {
            return await FullScreenAlertDialogAsync(FullScreenAlertType.Info, title, new[] { text }, null, displayCallback);
        }

        public static async Task<int> InfoDialogAsync(string title, string text, string buttonText, System.Action displayCallback = null)
        {
            return await FullScreenAlertDialogAsync(FullScreenAlertType.Info, title, new[] { text }, new[] { buttonText }, displayCallback);
        }

        #endregion INFO


        #region ALERT

        /// <summary>
        /// Same overload shapes again, with the Error type.
        /// </summary>
        public static async Task<int> ErrorDialogAsync(string title, string[] texts, string[] buttons, System.Action displayCallback = null)
        {
            return await FullScreenAlertDialogAsync(FullScreenAlertType.Error, title, texts, buttons, displayCallback);
        }

        public static async Task<int> ErrorDialogAsync(string title, string[] texts, System.Action displayCallback = null)
        {
            return await FullScreenAlertDialogAsync(FullScreenAlertType.Error, title, texts, null, displayCallback);
        }

        public static async Task<int> ErrorDialogAsync(string title, string text, System.Action displayCallback = null)
        {
            return await FullScreenAlertDialogAsync(FullScreenAlertType.Error, title, new[] { text }, null, displayCallback);
        }

        public static async Task<int> ErrorDialogAsync(string title, string text, string buttonText, System.Action displayCallback = null)
        {
            return await FullScreenAlertDialogAsync(FullScreenAlertType.Error, title, new[] { text }, new[] { buttonText }, displayCallback);
        }

        #endregion ALERT

        /// <summary>
        /// Completes once the modal web page has been pushed, not when the user closes it.
        /// </summary>
        public static Task ExternalWebPage(string url, string title = null)
        {
            return Application.Current.MainPage.Navigation.PushModalAsync(new ExternalWebPage(url, title));
        }

        #region COMMON

        /// <summary>
        /// Both common alerts use localized title and message texts with the default Accept button.
        /// </summary>
        public static Task NoNetworkAlert()
            => AlertAsync(
                AppTexts.Error_NoNetWork_Title,
                AppTexts.Error_NoNetWork,
                null);

        public static Task ServiceUnavailableAlert()
            => AlertAsync(
                AppTexts.Error_ServiceUnavailable_Title,
                AppTexts.Error_ServiceUnavailable,
                null);

        /// <summary>
        /// A true result means an alert was shown and dismissed. False means the code is not one of
        /// the common cases and no alert was shown.
        /// </summary>
        public static async Task<bool> ProcessCommonErrorsAsync(System.Enum statusCode)
        {
            // For example, Timeout awaits the no-network alert and returns true, while any other
            // code returns false straight away.
            switch ((RestStatusCode)statusCode)
            {
                case RestStatusCode.Timeout:
                    await NoNetworkAlert();
                    return true;
                case RestStatusCode.ServiceUnavailable:
                    await ServiceUnavailableAlert();
                    return true;
                default:
                    return false;
            }
        }
        #endregion COMMON
    }
}
