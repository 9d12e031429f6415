/*
 * Forwards navigation lifecycle calls to pages and their binding contexts. For WillAppear and
 * HasDisappear, an object implementing ICustomPageEvents takes the call itself and its binding
 * context is skipped. Otherwise both the object and its BindingContext are called, if either
 * implements INavigationAware. The list versions of those two walk the sequence last element
 * first, while OnAppearing and OnDisappearing walk it in order.
 */
using System.Collections.Generic;
using System.Linq;
using PelteTix.Interfaces;
using Xamarin.Forms;

namespace PelteTix.Helpers
{
    public static class NavigationHelper
    {
        public static void PageWillBePushed(Page page)
        {
            PropagateWillAppear(page);
        }

        public static void PageWillBePopped(Page page)
        {
            PropagateHasDisappear(page);
        }

        public static void AllStackWillBePushed(IReadOnlyList<Page> stack)
        {
            PropagateWillAppear(stack);
        }

        /// <summary>
        /// Leaves out the first skip pages and notifies the rest last first: with 3 pages and skip
        /// 1, indexes 2 then 1 get HasDisappear. Nothing happens when Count is at most skip.
        /// </summary>
        public static void AllStackWillBePopped(IReadOnlyList<Page> stack, int skip = 0)
        {
            if (stack.Count > skip)
                PropagateHasDisappear(stack.Skip(skip));
        }

        public static void PropagateWillAppear(object obj)
        {
            switch (obj)
            {
                case ICustomPageEvents customPageEvents:
                    customPageEvents.WillAppear();
                    break;
                default:
                    (obj as INavigationAware)?.WillAppear();
                    ((obj as BindableObject)?.BindingContext as INavigationAware)?.WillAppear();
                    break;
            }
        }

        public static void PropagateHasDisappear(object obj)
        {
            switch (obj)
            {
                case ICustomPageEvents customPageEvents:
                    customPageEvents.HasDisappear();
                    break;
                default:
                    (obj as INavigationAware)?.HasDisappear();
                    ((obj as BindableObject)?.BindingContext as INavigationAware)?.HasDisappear();
                    break;
            }
        }

        /// <summary>
        /// A null list is ignored. Reverse buffers the sequence and calls the last element first.
        /// </summary>
        public static void PropagateWillAppear(this IEnumerable<object> list)
        {
            if (list != null)
            {
                foreach (object obj in list.Reverse())
                {
                    PropagateWillAppear(obj);
                }
            }
        }

        public static void PropagateHasDisappear(this IEnumerable<object> list)
        {
            if (list != null)
            {
                foreach (object obj in list.Reverse())
                {
                    PropagateHasDisappear(obj);
                }
            }
        }

        /// <summary>
        /// Unlike the reverse walks above, this goes first to last and has no ICustomPageEvents
        /// case, so the object and its binding context may both be called.
        /// </summary>
        public static void PropagateOnAppearing(this IEnumerable<object> list)
        {
            if (list != null)
            {
                foreach (object obj in list)
                {
                    (obj as INavigationAware)?.OnAppearing();
                    ((obj as BindableObject)?.BindingContext as INavigationAware)?.OnAppearing();
                }
            }
        }

        public static void PropagateOnDisappearing(this IEnumerable<object> list)
        {
            if (list != null)
            {
                foreach (object obj in list)
                {
                    (obj as INavigationAware)?.OnDisappearing();
                    ((obj as BindableObject)?.BindingContext as INavigationAware)?.OnDisappearing();
                }
            }
        }
    }
}
