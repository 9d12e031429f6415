using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace PelteTix.Extensions
{
    /// <summary>
    /// Navigation steps that act only for their owner: a page, or the view model bound to it. A
    /// step asked for by a page that is no longer on top does nothing.
    /// </summary>
    public static class NavigationExtensions
    {
        private static bool Is(Page page, object owner) => page != null && (page == owner || page.BindingContext == owner);

        /// <summary>A navigation page shown modally counts as the page it shows.</summary>
        private static bool Shows(Page page, object owner) => Is(page, owner) || page is NavigationPage navigation && Is(navigation.CurrentPage, owner);

        public static Task PopAsyncIfCurrent(this INavigation navigation, object owner, bool animated = true) =>
            Is(navigation.NavigationStack.LastOrDefault(), owner) ? navigation.PopAsync(animated) : Task.CompletedTask;

        public static Task PopModalAsyncIfCurrent(this INavigation navigation, object owner, bool animated = true) =>
            Shows(navigation.ModalStack.LastOrDefault(), owner) ? navigation.PopModalAsync(animated) : Task.CompletedTask;

        /// <summary>Takes away the pages pushed over the owner's page, so it is on top again.</summary>
        public static async Task GoBackToMeAsync(this INavigation navigation, object owner, bool animated = true)
        {
            var stack = navigation.NavigationStack.ToList();
            var index = stack.FindLastIndex(page => Is(page, owner));
            if (index < 0 || index == stack.Count - 1)
                return;
            for (var i = stack.Count - 2; i > index; i--)
                navigation.RemovePage(stack[i]);
            await navigation.PopAsync(animated);
        }
    }

    public static class ResourceDictionaryExtensions
    {
        /// <summary>The style under the key, or null when there is none.</summary>
        public static Style GetStyle(this ResourceDictionary resources, string key) =>
            resources.TryGetValue(key, out var value) ? value as Style : null;
    }
}
