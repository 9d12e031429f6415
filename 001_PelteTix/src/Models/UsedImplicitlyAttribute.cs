using System;

namespace PelteTix.Annotations
{
    /// <summary>
    /// Marks a type that is created only by reflection (JSON deserialization), so it looks unused.
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
    public sealed class UsedImplicitlyAttribute : Attribute
    {
    }
}
