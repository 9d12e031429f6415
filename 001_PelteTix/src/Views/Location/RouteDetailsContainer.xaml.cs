/*
 * A Xamarin.Forms content view exposes two bindable properties, a route model and a sequence of
 * event models, so a parent page can bind data into its XAML layout. Both wrapper properties just
 * forward to GetValue and SetValue, and the constructor builds the XAML-declared controls.
 */
using System.Collections.Generic;
using PelteTix.Models;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelteTix.Views.Location
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RouteDetailsContainerView : ContentView
    {
        /// <summary>
        /// One-way binding with a null default, so the property reads null until a source supplies
        /// a route.
        /// </summary>
        public static readonly BindableProperty RouteModelProperty =
            BindableProperty.Create(nameof(RouteModel), typeof(RouteModel), typeof(RouteDetailsContainerView), null,
                BindingMode.OneWay);

        /// <summary>
        /// Registered with IEnumerable as its type, so any sequence of events can be bound; it also
        /// defaults to null.
        /// </summary>
        public static readonly BindableProperty RouteEventsProperty =
            BindableProperty.Create(nameof(RouteEvents), typeof(IEnumerable<EventModel>), typeof(RouteDetailsContainerView), null,
                BindingMode.OneWay);

        public RouteModel RouteModel
        {
            get => (RouteModel)GetValue(RouteModelProperty);
            set => SetValue(RouteModelProperty, value);
        }

        public IEnumerable<EventModel> RouteEvents
        {
            get => (IEnumerable<EventModel>)GetValue(RouteEventsProperty);
            set => SetValue(RouteEventsProperty, value);
        }

        public RouteDetailsContainerView()
        {
            // Loads the controls from the paired XAML, which the XamlCompilation attribute
            // compiles at build time.
            InitializeComponent();
        }
    }
}
