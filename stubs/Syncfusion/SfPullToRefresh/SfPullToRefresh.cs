// Stand-in for Syncfusion's SfPullToRefresh: a RefreshView whose pullable content is its Content;
// a pull (IsRefreshing set to true) raises Refreshing and runs RefreshCommand.
using System.Windows.Input;
using Syncfusion.Licensing;
using Xamarin.Forms;

namespace Syncfusion.SfPullToRefresh.XForms
{
    public enum TransitionType { Push, SlideOnTop }

    public class SfPullToRefresh : RefreshView
    {
        public static readonly BindableProperty RefreshCommandProperty = BindableProperty.Create(nameof(RefreshCommand), typeof(ICommand), typeof(SfPullToRefresh));
        /// <summary>
        /// The progress colours, stroke width, transition mode, thresholds and refresh-content size
        /// are only stored in this stub and nothing here reads them, whereas Syncfusion's control
        /// uses them to draw and place its refresh indicator.
        /// </summary>
        public static readonly BindableProperty ProgressBackgroundColorProperty = BindableProperty.Create(nameof(ProgressBackgroundColor), typeof(Color), typeof(SfPullToRefresh), Color.White);
        public static readonly BindableProperty ProgressStrokeColorProperty = BindableProperty.Create(nameof(ProgressStrokeColor), typeof(Color), typeof(SfPullToRefresh), Color.Default);
        public static readonly BindableProperty ProgressStrokeWidthProperty = BindableProperty.Create(nameof(ProgressStrokeWidth), typeof(double), typeof(SfPullToRefresh), 3d);
        public static readonly BindableProperty TransitionModeProperty = BindableProperty.Create(nameof(TransitionMode), typeof(TransitionType), typeof(SfPullToRefresh), TransitionType.SlideOnTop);
        public static readonly BindableProperty PullingThresholdProperty = BindableProperty.Create(nameof(PullingThreshold), typeof(double), typeof(SfPullToRefresh), 200d);
        public static readonly BindableProperty RefreshContentThresholdProperty = BindableProperty.Create(nameof(RefreshContentThreshold), typeof(double), typeof(SfPullToRefresh), 50d);
        public static readonly BindableProperty RefreshContentHeightProperty = BindableProperty.Create(nameof(RefreshContentHeight), typeof(double), typeof(SfPullToRefresh), 48d);
        public static readonly BindableProperty RefreshContentWidthProperty = BindableProperty.Create(nameof(RefreshContentWidth), typeof(double), typeof(SfPullToRefresh), 48d);

        public SfPullToRefresh()
        {
            SyncfusionLicenseProvider.ControlCreated();
            Refreshing += (s, e) =>
            {
                if (RefreshCommand?.CanExecute(null) == true) RefreshCommand.Execute(null);
            };
        }

        public View PullableContent { get => Content; set => Content = value; }
        public ICommand RefreshCommand { get => (ICommand)GetValue(RefreshCommandProperty); set => SetValue(RefreshCommandProperty, value); }
        public Color ProgressBackgroundColor { get => (Color)GetValue(ProgressBackgroundColorProperty); set => SetValue(ProgressBackgroundColorProperty, value); }
        public Color ProgressStrokeColor { get => (Color)GetValue(ProgressStrokeColorProperty); set => SetValue(ProgressStrokeColorProperty, value); }
        public double ProgressStrokeWidth { get => (double)GetValue(ProgressStrokeWidthProperty); set => SetValue(ProgressStrokeWidthProperty, value); }
        public TransitionType TransitionMode { get => (TransitionType)GetValue(TransitionModeProperty); set => SetValue(TransitionModeProperty, value); }
        public double PullingThreshold { get => (double)GetValue(PullingThresholdProperty); set => SetValue(PullingThresholdProperty, value); }
        public double RefreshContentThreshold { get => (double)GetValue(RefreshContentThresholdProperty); set => SetValue(RefreshContentThresholdProperty, value); }
        public double RefreshContentHeight { get => (double)GetValue(RefreshContentHeightProperty); set => SetValue(RefreshContentHeightProperty, value); }
        public double RefreshContentWidth { get => (double)GetValue(RefreshContentWidthProperty); set => SetValue(RefreshContentWidthProperty, value); }
    }
}
