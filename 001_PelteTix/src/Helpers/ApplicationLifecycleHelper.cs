/*
 * Passes app sleep and resume on to objects. Each object is notified if it implements
 * IApplicationLifecycleAware. If it is a BindableObject whose BindingContext implements the
 * interface, that context is notified as well. The list overloads are extension methods and do
 * nothing for a null sequence.
 */
using System.Collections.Generic;
using PelteTix.Interfaces;
using Xamarin.Forms;

namespace PelteTix.Helpers
{
    public static class ApplicationLifecycleHelper
    {
        #region ApplicationLifecycleAware

        public static void PropagateOnSleep(this IEnumerable<object> list)
        {
            if (list != null)
                foreach (var obj in list)
                    PropagateOnSleep(obj);
        }

        public static void PropagateOnResume(this IEnumerable<object> list)
        {
            if (list != null)
                foreach (var obj in list)
                    PropagateOnResume(obj);
        }

        /// <summary>
        /// The two checks are independent, so an object bound to itself that implements the
        /// interface gets OnSleep twice.
        /// </summary>
        public static void PropagateOnSleep(object obj)
        {
            ((obj as IApplicationLifecycleAware))?.OnSleep();
            ((obj as BindableObject)?.BindingContext as IApplicationLifecycleAware)?.OnSleep();
        }

        public static void PropagateOnResume(object obj)
        {
            ((obj as IApplicationLifecycleAware))?.OnResume();
            ((obj as BindableObject)?.BindingContext as IApplicationLifecycleAware)?.OnResume();
        }
        #endregion
    }
}
