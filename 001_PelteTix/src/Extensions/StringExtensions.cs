using System.Collections.Generic;
using System.Linq;

namespace PelteTix.Extensions
{
    public static class StringExtensions
    {
        /// <summary>Joins the parts that hold text, e.g. ("/", ["a", "", null, "b"]) gives "a/b".</summary>
        public static string JoinIfNotEmpty(string separator, IEnumerable<string> parts) =>
            string.Join(separator, parts.Where(part => !string.IsNullOrWhiteSpace(part)));
    }
}
