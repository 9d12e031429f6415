/*
 * A ListView with a ScrollStateChanged event, which the static OnScrollStateChanged raises with a
 * flag saying whether scrolling is running.
 */
using System;
using System.ComponentModel;
using Xamarin.Forms;

namespace PelteTix.Controls
{
  public class CustomListView : ListView
  {

    public CustomListView() { }
    public CustomListView(ListViewCachingStrategy cachingStrategy) : base(cachingStrategy) { }

    public event EventHandler<bool> ScrollStateChanged;

    [EditorBrowsable(EditorBrowsableState.Never)]
    public static void OnScrollStateChanged(object sender, bool isRunning)
    {
      // Any sender that is not a CustomListView is ignored.
      if (sender is CustomListView viewList)
        viewList.ScrollStateChanged?.Invoke(viewList, isRunning);
    }

  }
}
