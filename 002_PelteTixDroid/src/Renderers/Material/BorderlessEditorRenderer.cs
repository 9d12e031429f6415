using System;
using System.ComponentModel;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Views;
using Android.Widget;
using PelteTix.Droid.Renderers.Material;
using Xamarin.Forms.Platform.Android;
using Xamarin.Forms;
using PelteTix.Controls;

[assembly: ExportRenderer(typeof(BorderlessEditor), typeof(BorderlessEditorRenderer))]

namespace PelteTix.Droid.Renderers.Material
{
    /// <summary>
    /// A <see cref="EditorRenderer"/> that removes the native underline, margins and padding.
    /// </summary>
    /// <seealso cref="EditorRenderer" />
    public class BorderlessEditorRenderer : EditorRenderer
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BorderlessEditorRenderer"/> class.
        /// </summary>
        /// <param name="context">The context.</param>
        public BorderlessEditorRenderer(Context context) : base(context)
        {
        }

        /// <summary>
        /// Delegates to the Context constructor using the application context.
        /// </summary>
        [Obsolete("This constructor is obsolete as of version 2.5. Please use BorderlessEditorRenderer(Context) instead.")]
        public BorderlessEditorRenderer(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : this(Android.App.Application.Context)
        {
        }


        /// <summary>
        /// Handles element changed of the Editor element.
        /// </summary>
        /// <param name="e">Element changed argument.</param>
        protected override void OnElementChanged(ElementChangedEventArgs<Editor> e)
        {
            base.OnElementChanged(e);

            if (e.OldElement == null)
            {
                
                // Should not show a Android's native Underline. This restores the same padding on all Control states: focused, notFocused, etc.
                Control.Background = null;
                // Margins and padding are zeroed on both the native control and the renderer so
                // the text lines up with neighbouring controls.
                MarginLayoutParams lp = new ViewGroup.MarginLayoutParams(Control.LayoutParameters);
                lp.SetMargins(0, 0, 0, 0);
                LayoutParameters = lp;
                Control.LayoutParameters = lp;
                Control.SetPadding(0, 0, 0, 0);
                SetPadding(0, 0, 0, 0);
            }
        }
    }
}
