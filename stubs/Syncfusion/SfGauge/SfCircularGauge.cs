// Stand-in for Syncfusion's SfCircularGauge (Syncfusion.SfGauge.XForms): keeps its scales and
// pointers, hands them its binding context, and prints their values through ToString.
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using Syncfusion.Licensing;
using Xamarin.Forms;

namespace Syncfusion.SfGauge.XForms
{
    public enum RangeCap { None, Start, End, Both }

    public class Pointer : BindableObject
    {
        public static readonly BindableProperty ValueProperty = BindableProperty.Create(nameof(Value), typeof(double), typeof(Pointer), 0d);
        public static readonly BindableProperty ColorProperty = BindableProperty.Create(nameof(Color), typeof(Color), typeof(Pointer), Color.Default);

        public double Value { get => (double)GetValue(ValueProperty); set => SetValue(ValueProperty, value); }
        public Color Color { get => (Color)GetValue(ColorProperty); set => SetValue(ColorProperty, value); }
    }

    public class RangePointer : Pointer
    {
        public double Offset { get; set; }
        public double Thickness { get; set; }
        public RangeCap RangeCap { get; set; }
    }

    public class Scale : BindableObject
    {
        public ObservableCollection<Pointer> Pointers { get; } = new ObservableCollection<Pointer>();
        public bool ShowLabels { get; set; } = true;
        public bool ShowTicks { get; set; } = true;
        public double RimThickness { get; set; }
        public double RadiusFactor { get; set; }
        public Color RimColor { get; set; }
        public double StartAngle { get; set; }
        public double SweepAngle { get; set; }
        public double StartValue { get; set; }
        public double EndValue { get; set; } = 100;
        public double Interval { get; set; }

        public Scale()
        {
            Pointers.CollectionChanged += (s, e) => OnBindingContextChanged();
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            foreach (var pointer in Pointers) SetInheritedBindingContext(pointer, BindingContext);
        }

        /// <summary>
        /// Gives only the scale's range and each pointer's value and colour as text. Syncfusion's
        /// gauge draws the rim, ticks, labels and pointers, but this stub never reads the
        /// properties that shape them, such as the angles, thicknesses, offsets and interval.
        /// </summary>
        public override string ToString() =>
            $"{StartValue:0.##}..{EndValue:0.##}: " + string.Join(", ", Pointers.Select(p => $"{p.Value:0.##} {p.Color.ToHex()}"));
    }

    public class SfCircularGauge : View
    {
        public ObservableCollection<Scale> Scales { get; } = new ObservableCollection<Scale>();

        public SfCircularGauge()
        {
            SyncfusionLicenseProvider.ControlCreated();
            Scales.CollectionChanged += (s, e) => OnBindingContextChanged();
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            foreach (var scale in Scales) SetInheritedBindingContext(scale, BindingContext);
        }

        public override string ToString() => "Gauge " + string.Join("; ", Scales);
    }
}
