/*
 * Lets XAML supply a value as element content and use it wherever T is expected.
 */
using Xamarin.Forms;

namespace PelteTix.Helpers;

[ContentProperty(nameof(Value))]
public class FromStatic<T>
{
    public T Value { get; set; }

    public static implicit operator T(FromStatic<T> fromStatic)
    {
        return fromStatic.Value;
    }
}
