using System;
using System.Threading.Tasks;
using Syncfusion.SfPullToRefresh.XForms;
using Xamarin.Forms;

namespace PelteTix.Extensions
{
    /// <summary>
    /// Animations that always finish: when the platform does not run an animation (a view not on
    /// screen, animations off) within its length, it is cancelled and the view gets its end value.
    /// </summary>
    public static class AnimationsExtensions
    {
        /// <summary>How pull-to-refresh shows its progress in every list.</summary>
        public static readonly TransitionType TransitionMode = TransitionType.SlideOnTop;

        public static Task<bool> FixedFadeTo(this VisualElement view, double opacity, uint length = 250, Easing easing = null) =>
            Run(view, () => view.FadeTo(opacity, length, easing), () => view.Opacity = opacity, length);

        public static Task<bool> FixedRotateTo(this VisualElement view, double rotation, uint length = 250, Easing easing = null) =>
            Run(view, () => view.RotateTo(rotation, length, easing), () => view.Rotation = rotation, length);

        public static Task<bool> FixedTranslateTo(this VisualElement view, double x, double y, uint length = 250, Easing easing = null) =>
            Run(view, () => view.TranslateTo(x, y, length, easing), () => { view.TranslationX = x; view.TranslationY = y; }, length);

        private static async Task<bool> Run(VisualElement view, Func<Task<bool>> animate, Action end, uint length)
        {
            var cancelled = false;
            try
            {
                var animation = animate();
                if (await Task.WhenAny(animation, Task.Delay((int)length + 250)) == animation)
                    cancelled = animation.Result;
                else
                    ViewExtensions.CancelAnimations(view);
            }
            catch (Exception)
            {
                // No animation could start; the end value is set below all the same.
            }
            end();
            return cancelled;
        }
    }
}
