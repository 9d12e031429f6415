// Stand-in for Syncfusion.DataSource.Portable: groups a list's items by the group descriptors'
// keys, as SfListView shows them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Syncfusion.DataSource.Extensions;

namespace Syncfusion.DataSource
{
    public class GroupDescriptor
    {
        public string PropertyName { get; set; }
        public Func<object, object> KeySelector { get; set; }
        public IComparer<GroupResult> Comparer { get; set; }

        internal object KeyOf(object item) =>
            KeySelector != null ? KeySelector(item) : item?.GetType().GetProperty(PropertyName)?.GetValue(item);
    }

    public class DataSource
    {
        public ObservableCollection<GroupDescriptor> GroupDescriptors { get; } = new ObservableCollection<GroupDescriptor>();

        /// <summary>The items grouped by the first descriptor, or null when there is none.</summary>
        public IList<GroupResult> Group(IEnumerable items)
        {
            // Only the first descriptor is used, so the groups are one level deep; Syncfusion's
            // DataSource nests a further level of groups for each descriptor that follows.
            var descriptor = GroupDescriptors.FirstOrDefault();
            if (descriptor == null || items == null) return null;
            var groups = items.Cast<object>().GroupBy(descriptor.KeyOf)
                .Select(g => new GroupResult { Key = g.Key, Items = g.ToList() }).ToList();
            if (descriptor.Comparer != null) groups.Sort(descriptor.Comparer);
            return groups;
        }
    }
}

namespace Syncfusion.DataSource.Extensions
{
    public class GroupResult
    {
        public object Key { get; set; }
        public IEnumerable Items { get; set; }
        public int Count => Items?.Cast<object>().Count() ?? 0;
    }
}
