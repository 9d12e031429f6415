/*
 * Code-behind for the login page: it switches platform privacy mode on while the page appears and
 * off once it disappears, copies entered email into the view model and revalidates it, and on
 * Android pads the form's bottom while an entry is focused.
 */
using PelteTix.Controls;
using PelteTix.Effects;
using PelteTix.Helpers;
using PelteTix.I18N.Resources;
using PelteTix.Models;
using PelteTix.Services;
using PelteTix.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;

// ReSharper disable once CheckNamespace
namespace PelteTix.Views
{
  [XamlCompilation(XamlCompilationOptions.Compile)]
  public partial class LoginPage : CustomPage
  {
    public LoginPage()
    {
      InitializeComponent();
    }

    private void OnUpdateEmailValidation(object sender, string email)
    {
      ViewModel.Email = email;
      EmailEntry.Validate();
    }

    public override void WillAppear()
    {
      base.WillAppear();
      PlatformSpecific.Current.PrivacyMode = true;
    }

    public override void HasDisappear()
    {
      base.HasDisappear();
      // Paired with WillAppear so privacy mode stays on only while this page is shown.
      PlatformSpecific.Current.PrivacyMode = false;
    }

    private void Entry_OnFocused(object sender, FocusEventArgs e)
    {
      // Bottom padding is display height divided by 2.6, e.g. 800 units gives about 307.7.
      if (e.IsFocused && Device.RuntimePlatform == Device.Android)
        FormContainer.Padding = new Thickness(0, 0, 0, DeviceDisplayInfo.UnitsHeight / 2.6);
    }

    private void Entry_OnUnFocused(object sender, FocusEventArgs e)
    {
      // Resets to zero padding; only Android was padded on focus.
      if (!e.IsFocused && Device.RuntimePlatform == Device.Android)
        FormContainer.Padding = new Thickness();
    }
  }
}
