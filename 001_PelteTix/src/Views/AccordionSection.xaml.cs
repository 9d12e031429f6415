/*
 * A collapsible section view with a title row, a rotating icon and a content container that fades
 * in or out, with state kept in a read-only IsExpanded flag. A tap collapses every
 * AccordionSection in the same parent layout, this one included, then toggles this section. Once
 * all animations finish, it scrolls the nearest ScrollView ancestor so this section starts at the
 * top. A _working flag ignores taps while a toggle is running.
 */
#pragma warning disable RCS1090 // Call 'ConfigureAwait(false)'.

using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using PelteTix.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelteTix.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [ContentProperty(nameof(Content))]
    public partial class AccordionSection : StackLayout
    {
        public static readonly BindableProperty ContentProperty = BindableProperty.Create(nameof(Content), typeof(View), typeof(AccordionSection));
        public static readonly BindableProperty TitleProperty = BindableProperty.Create(nameof(Title), typeof(string), typeof(AccordionSection));
        public static readonly BindableProperty TextColorProperty = BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(AccordionSection), Theme.PrimaryText);
        /// <summary>
        /// The key stays private, so only the internal setter below can change IsExpanded; it
        /// starts false.
        /// </summary>
        private static readonly BindablePropertyKey IsExpandedPropertyKey = BindableProperty.CreateReadOnly(nameof(IsExpanded), typeof(bool), typeof(AccordionSection), false);
        public static readonly BindableProperty IsExpandedProperty = IsExpandedPropertyKey.BindableProperty;

        private bool _working;

        public View Content
        {
            get => (View) GetValue(ContentProperty);
            set => SetValue(ContentProperty, value);
        }

        public string Title
        {
            get => (string) GetValue(TitleProperty);
            set => SetValue(TitleProperty, value);
        }

        public Color TextColor
        {
            get => (Color) GetValue(TextColorProperty);
            set => SetValue(TextColorProperty, value);
        }

        public bool IsExpanded
        {
            get => (bool) GetValue(IsExpandedProperty);
            internal set => SetValue(IsExpandedPropertyKey, value);
        }

        public AccordionSection()
        {
            InitializeComponent();
        }

        public async Task Collapse()
        {
            if (IsExpanded)
            {
                // Rotation (250 ms) and fade (100 ms) run together; the container is hidden only
                // after both finish.
                await Task.WhenAll(Icon.FixedRotateTo(0, 250), ContentContainer.FixedFadeTo(0, 100));
                ContentContainer.IsVisible = false;
                IsExpanded = false;
            }
        }

        public async Task Expand()
        {
            if (!IsExpanded)
            {
                // The container must be visible before the fade-in, otherwise the animation would
                // not be seen.
                ContentContainer.IsVisible = true;
                await Task.WhenAll(Icon.FixedRotateTo(180, 250), ContentContainer.FixedFadeTo(1, 100));
                IsExpanded = true;
            }
        }

        private async void TapGestureRecognizer_OnTapped(object sender, EventArgs e)
        {
            if (!_working)
            {
                _working = true;
                var tasks = new List<Task>();
                foreach (var child in ((Layout) Parent).Children)
                    if (child is AccordionSection section)
                        tasks.Add(section.Collapse());

                // IsExpanded still holds its pre-tap value here, because Collapse clears it only
                // after its animations.
                tasks.Add(IsExpanded ? Collapse() : Expand());
                var parent = Parent;
                // The walk starts at the grandparent and ends at the first ScrollView, or at null
                // at the root.
                do
                {
                    parent = parent.Parent;
                } while (parent != null && !(parent is ScrollView)); 

                await Task.WhenAll(tasks);
                // The flag is cleared before scrolling, so a tap during the scroll starts a new
                // toggle.
                _working = false;
                if (parent != null)
                {
                    await ((ScrollView)parent).ScrollToAsync(this, ScrollToPosition.Start, true);
                }
            }
        }
    }
}
