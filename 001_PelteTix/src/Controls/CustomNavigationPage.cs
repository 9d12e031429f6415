/*
 * A navigation page that uses full-screen modal presentation on iOS and passes every insert, push,
 * pop, remove and pop-to-root request to NavigationHelper before the stack changes. WillAppear and
 * HasDisappear come from ICustomPageEvents. When the page itself shows or leaves, they report the
 * whole navigation stack to the helper as pushed or popped.
 */
using PelteTix.Interfaces;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;

namespace PelteTix.Controls
{
  public class CustomNavigationPage : Xamarin.Forms.NavigationPage, ICustomPageEvents
  {
    public bool TransparentBackground { get; set; }

    public CustomNavigationPage()
    {
      On<Xamarin.Forms.PlatformConfiguration.iOS>().SetModalPresentationStyle(UIModalPresentationStyle.FullScreen);
      CaptureEvents();
    }

    public CustomNavigationPage(Xamarin.Forms.Page root) : base(root)
    {
      On<Xamarin.Forms.PlatformConfiguration.iOS>().SetModalPresentationStyle(UIModalPresentationStyle.FullScreen);
      CaptureEvents();
    }

    /// <summary>
    /// Both constructors call this, so each instance subscribes exactly once.
    /// </summary>
    private void CaptureEvents()
    {
      InsertPageBeforeRequested += (sender, args) =>
      {
        PelteTix.Helpers.NavigationHelper.PageWillBePushed(args.Page);
      };

      PushRequested += (sender, args) =>
      {
        Helpers.NavigationHelper.PageWillBePushed(args.Page);
      };

      PopRequested += (sender, args) =>
      {
        Helpers.NavigationHelper.PageWillBePopped(args.Page);
      };

      RemovePageRequested += (sender, args) =>
      {
        Helpers.NavigationHelper.PageWillBePopped(args.Page);
      };

      PopToRootRequested += (sender, args) =>
      {
        // Pop-to-root reports the current stack with 1, while HasDisappear passes 0.
        Helpers.NavigationHelper.AllStackWillBePopped(Navigation.NavigationStack, 1);
      };
    }

    public void WillAppear()
    {
      Helpers.NavigationHelper.AllStackWillBePushed(Navigation.NavigationStack);
    }

    /// <summary>
    /// The name is used as it stands, because ICustomPageEvents defines it.
    /// </summary>
    public void HasDisappear()
    {
      Helpers.NavigationHelper.AllStackWillBePopped(Navigation.NavigationStack, 0);
    }
  }
}
