// Stand-in for Syncfusion's SfChart (Syncfusion.SfChart.XForms): keeps its axes, behaviours and
// series and prints each point, with the labels the axes' LabelCreated handlers give, through ToString.
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Linq;
using Syncfusion.Licensing;
using Xamarin.Forms;

namespace Syncfusion.SfChart.XForms
{
    public class ChartAxisLabelEventArgs : EventArgs
    {
        public double Position { get; internal set; }
        public string LabelContent { get; set; }
    }

    public abstract class ChartAxis : BindableObject
    {
        public event EventHandler<ChartAxisLabelEventArgs> LabelCreated;

        internal string Label(double position, object value)
        {
            var args = new ChartAxisLabelEventArgs { Position = position, LabelContent = Convert.ToString(value) };
            LabelCreated?.Invoke(this, args);
            return args.LabelContent;
        }
    }

    public class CategoryAxis : ChartAxis { }

    public class NumericalAxis : ChartAxis { }

    public class ChartBehavior : BindableObject { }

    public class ChartTooltipBehavior : ChartBehavior
    {
        /// <summary>Hides the tooltip on show; the stand-in shows none.</summary>
        public void Hide(bool animated) { }
    }

    public class ChartDataMarker : BindableObject
    {
        public bool ShowLabel { get; set; }
        public DataTemplate LabelTemplate { get; set; }
    }

    public abstract class ChartSeries : BindableObject
    {
        public IEnumerable ItemsSource { get; set; }
        public string XBindingPath { get; set; }
        public string YBindingPath { get; set; }
        public bool EnableTooltip { get; set; }
        public Color Color { get; set; }
        public DataTemplate TooltipTemplate { get; set; }
        public ChartDataMarker DataMarker { get; set; }

        internal static object Read(object item, string path) => path == null ? item : item?.GetType().GetProperty(path)?.GetValue(item);
    }

    public class ColumnSeries : ChartSeries { }

    public class ChartSeriesCollection : ObservableCollection<ChartSeries> { }

    public class SfChart : View
    {
        public SfChart() => SyncfusionLicenseProvider.ControlCreated();

        public ChartAxis PrimaryAxis { get; set; }
        public ChartAxis SecondaryAxis { get; set; }
        public ObservableCollection<ChartBehavior> ChartBehaviors { get; } = new ObservableCollection<ChartBehavior>();
        public ChartSeriesCollection Series { get; } = new ChartSeriesCollection();

        public override string ToString() => "Chart " + string.Join("; ", Series.Select(series =>
            string.Join(", ", (series.ItemsSource ?? new object[0]).Cast<object>().Select((item, index) =>
            {
                var y = ChartSeries.Read(item, series.YBindingPath);
                var x = ChartSeries.Read(item, series.XBindingPath);
                // Points are only listed as text here, and nothing is drawn. The secondary axis's
                // LabelCreated runs once for each point, with the point's y value as Position,
                // where Syncfusion's SfChart raises it once for each axis label along its
                // interval.
                return $"{PrimaryAxis?.Label(index, x) ?? Convert.ToString(x)} {SecondaryAxis?.Label(Convert.ToDouble(y ?? 0), y) ?? Convert.ToString(y)}";
            }))));
    }
}
