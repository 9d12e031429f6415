/*
 * Builds, in code, the list row template for repair shops. Each row stacks labels for one shop's
 * name, distance, opening hours, address and phone, bound to that item, and adds a tap recognizer
 * that carries the item.
 */
using PelteTix.Configuration;
using PelteTix.Models.Maps;
using PelteTix.PayloadModels.MyCar;
using PelteTix.ViewModels.MyCar;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelteTix.Views.MyCar
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SearchRepairShopsPage : PelteTix.Controls.CustomPage
    {
        /// <summary>
        /// Static, so the template uses no page state, and every shown value comes from bindings
        /// against the row's item.
        /// </summary>
        private static DataTemplate CreateRepairShopItemTemplate()
        {
            // The factory runs once per created row, so each row gets its own labels and
            // recognizer.
            return new DataTemplate(() =>
            {
                var nameLabel = new Label();
                nameLabel.SetBinding(Label.TextProperty, nameof(CarRepairShopModel.Name));

                var distanceLabel = new Label();
                distanceLabel.SetBinding(Label.TextProperty, nameof(CarRepairShopModel.Distance));

                var openingHoursLabel = new Label();
                openingHoursLabel.SetBinding(Label.TextProperty, nameof(CarRepairShopModel.OpeningHours));

                var addressLabel = new Label();
                addressLabel.SetBinding(Label.TextProperty, nameof(CarRepairShopModel.Address));

                var phoneLabel = new Label();
                phoneLabel.SetBinding(Label.TextProperty, nameof(CarRepairShopModel.Phone));

                var itemTap = new TapGestureRecognizer();
                // The "." path binds to the whole binding context, so a tap passes the entire shop
                // object rather than one field.
                itemTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, ".");

                var layout = new StackLayout
                {
                    Children =
                    {
                        nameLabel,
                        distanceLabel,
                        openingHoursLabel,
                        addressLabel,
                        phoneLabel
                    }
                };
                layout.GestureRecognizers.Add(itemTap);

                // The layout is wrapped in a ViewCell because list controls expect a Cell from
                // their item templates.
                return new ViewCell { View = layout };
            });
        }
    }
}
