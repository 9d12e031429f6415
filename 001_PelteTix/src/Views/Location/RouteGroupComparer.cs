/*
 * Orders grouped results by their DateTime keys, latest first, and treats any pair involving a
 * null group as equal.
 */
using System;
using System.Collections.Generic;
using Syncfusion.DataSource.Extensions;

namespace PelteTix.Views.Location
{
    internal class RouteGroupComparer : IComparer<GroupResult>
    {
        public int Compare(GroupResult x, GroupResult y)
        {
            // If y is later than x, the tick difference is positive and Math.Sign returns 1, so x
            // sorts after y.
            if (x != null && y != null)
            {
                // Sort by descending
                return Math.Sign(((DateTime) y.Key - (DateTime) x.Key).Ticks);
            }

            return 0;
        }
    }
}
