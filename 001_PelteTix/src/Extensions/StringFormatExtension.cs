/*
 * A XAML markup extension that fills Format's {0} and {1} with Param0 and Param1 when the XAML is
 * read.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelteTix.Extensions
{
    /// <summary>Formats Format with Param0 and Param1, e.g. {extensions:StringFormat Format=…, Param0=…}.</summary>
    [ContentProperty(nameof(Format))]
    public class StringFormatExtension : IMarkupExtension<string>
    {
        public string Format { get; set; }
        public object Param0 { get; set; }
        public object Param1 { get; set; }

        /// <summary>
        /// A null Format or parameter reads as empty text, e.g. Format "{0} km" without Param0
        /// gives " km".
        /// </summary>
        public string ProvideValue(IServiceProvider serviceProvider) => string.Format(Format ?? "", Param0, Param1);

        object IMarkupExtension.ProvideValue(IServiceProvider serviceProvider) => ProvideValue(serviceProvider);
    }
}
