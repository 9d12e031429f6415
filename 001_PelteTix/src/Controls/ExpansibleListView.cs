/*
 * A ListView that recycles its elements on Android and retains them on every other platform.
 */
using Xamarin.Forms;

namespace PelteTix.Controls
{
  public class ExpansibleListView : ListView
  {
    public ExpansibleListView() : base(Device.RuntimePlatform == Device.Android ? ListViewCachingStrategy.RecycleElement : ListViewCachingStrategy.RetainElement)
    {

    }

  }
}
