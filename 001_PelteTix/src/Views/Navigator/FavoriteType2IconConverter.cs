/*
 * Maps a bound NavigatorFavoriteType value to the icon MapsHelper gives for that type.
 */
using PelteTix.Converters;
using PelteTix.Helpers;
using PelteTix.Models;
using System;
using System.Globalization;

namespace PelteTix.Views.Navigator
{
    internal class FavoriteType2IconConverter : BaseValueConverter
    {
        /// <summary>
        /// A null or non-NavigatorFavoriteType value falls back to 0; the second argument is always
        /// null.
        /// </summary>
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) => MapsHelper.GetFavoriteIcon((value as NavigatorFavoriteType?) ?? 0, null);
    }
}
