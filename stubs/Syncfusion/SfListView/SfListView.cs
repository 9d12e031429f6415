// Stand-in for Syncfusion's SfListView (assembly Syncfusion.SfListView.XForms): a layout that builds
// its header, group headers, item views, footer and a manual "Load more" button from its templates as
// ordinary Forms children. A tap on an item raises ItemTapped; a left swipe shows the right swipe
// template between SwipeStarted and SwipeEnded.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Input;
using Syncfusion.Licensing;
using Xamarin.Forms;

namespace Syncfusion.ListView.XForms
{
    public enum AutoFitMode { None, Height, DynamicHeight }
    public enum SelectionMode { None, Single, SingleDeselect, Multiple }
    public enum LoadMoreOption { None, Manual, Auto, AutoOnScroll }
    public enum LoadMorePosition { Start, End, Bottom = End }
    public enum ItemType { Record, GroupHeader, Header, Footer, LoadMore }
    public enum ScrollToPosition { MakeVisible, Start, Center, End }

    public class ItemTappedEventArgs : EventArgs
    {
        public object ItemData { get; internal set; }
        public ItemType ItemType { get; internal set; }
    }

    public class ItemAppearingEventArgs : EventArgs
    {
        public object ItemData { get; internal set; }
    }

    public class SwipeStartedEventArgs : EventArgs
    {
        public object ItemData { get; internal set; }
        public int ItemIndex { get; internal set; }
        public bool Cancel { get; set; }
    }

    public class SwipeEndedEventArgs : EventArgs
    {
        public object ItemData { get; internal set; }
        public int ItemIndex { get; internal set; }
    }

    public class SfListView : ContentView
    {
        public static readonly BindableProperty ItemsSourceProperty = Create(nameof(ItemsSource), typeof(IEnumerable), null, (l, o, n) => l.OnItemsSourceChanged(o as IEnumerable, n as IEnumerable));
        public static readonly BindableProperty LoadMoreCommandProperty = Create(nameof(LoadMoreCommand), typeof(ICommand), null, (l, o, n) => l.OnLoadMoreCommandChanged(o as ICommand, n as ICommand));
        public static readonly BindableProperty IsBusyProperty = Create(nameof(IsBusy), typeof(bool), false, null);
        public static readonly BindableProperty AllowSwipingProperty = Create(nameof(AllowSwiping), typeof(bool), false, null);

        static BindableProperty Create(string name, Type type, object value, Action<SfListView, object, object> changed) =>
            BindableProperty.Create(name, type, typeof(SfListView), value,
                propertyChanged: changed == null ? null : (b, o, n) => changed((SfListView)b, o, n));

        readonly StackLayout _stack = new StackLayout { Spacing = 0 };
        readonly HashSet<object> _appeared = new HashSet<object>();
        readonly List<View> _swipeViews = new List<View>();
        DataTemplate _itemTemplate, _headerTemplate, _footerTemplate, _groupHeaderTemplate;
        bool _building, _again;

        public SfListView()
        {
            SyncfusionLicenseProvider.ControlCreated();
            Content = _stack;
            DataSource.GroupDescriptors.CollectionChanged += (s, e) => Rebuild();
        }

        public IEnumerable ItemsSource { get => (IEnumerable)GetValue(ItemsSourceProperty); set => SetValue(ItemsSourceProperty, value); }
        public ICommand LoadMoreCommand { get => (ICommand)GetValue(LoadMoreCommandProperty); set => SetValue(LoadMoreCommandProperty, value); }
        /// <summary>
        /// IsBusy is kept but shows nothing. Syncfusion's list shows a busy indicator at the
        /// load-more place while it is true.
        /// </summary>
        public bool IsBusy { get => (bool)GetValue(IsBusyProperty); set => SetValue(IsBusyProperty, value); }
        public bool AllowSwiping { get => (bool)GetValue(AllowSwipingProperty); set => SetValue(AllowSwipingProperty, value); }

        public DataTemplate ItemTemplate { get => _itemTemplate; set { _itemTemplate = value; Rebuild(); } }
        public DataTemplate HeaderTemplate { get => _headerTemplate; set { _headerTemplate = value; Rebuild(); } }
        public DataTemplate FooterTemplate { get => _footerTemplate; set { _footerTemplate = value; Rebuild(); } }
        public DataTemplate GroupHeaderTemplate { get => _groupHeaderTemplate; set { _groupHeaderTemplate = value; Rebuild(); } }
        public DataTemplate RightSwipeTemplate { get; set; }
        public LoadMoreOption LoadMoreOption { get; set; }
        public LoadMorePosition LoadMorePosition { get; set; } = LoadMorePosition.End;
        /// <summary>
        /// AutoFitMode and ItemSize are kept but never read, so each row takes the height its view
        /// asks for. Syncfusion sizes rows by ItemSize unless AutoFitMode is set.
        /// </summary>
        public AutoFitMode AutoFitMode { get; set; }
        /// <summary>
        /// SelectionMode is kept, but a tap here only raises ItemTapped and selects nothing.
        /// Syncfusion's list selects the tapped item.
        /// </summary>
        public SelectionMode SelectionMode { get; set; } = SelectionMode.Single;
        /// <summary>
        /// SwipeOffset is not read: the swipe view takes its own width beside the item, where
        /// Syncfusion opens the swipe view to SwipeOffset.
        /// </summary>
        public double SwipeOffset { get; set; }
        public double FooterSize { get; set; }
        public double ItemSize { get; set; } = 40;
        public Thickness ItemSpacing { get; set; }
        /// <summary>
        /// The sticky flags are ignored: every row sits in one StackLayout, so the footer and group
        /// headers scroll with the items instead of staying fixed as in Syncfusion.
        /// </summary>
        public bool IsStickyFooter { get; set; }
        public bool IsStickyGroupHeader { get; set; }
        public Syncfusion.DataSource.DataSource DataSource { get; } = new Syncfusion.DataSource.DataSource();

        public event EventHandler<ItemTappedEventArgs> ItemTapped;
        public event EventHandler<ItemAppearingEventArgs> ItemAppearing;
        public event EventHandler<SwipeStartedEventArgs> SwipeStarted;
        public event EventHandler<SwipeEndedEventArgs> SwipeEnded;

        /// <summary>Hides the swipe views that are showing.</summary>
        public void ResetSwipe(bool animated = true)
        {
            // The animated argument is ignored; views are hidden at once.
            foreach (var view in _swipeViews) view.IsVisible = false;
        }

        /// <summary>Every item is laid out on the screen, so there is nothing to scroll.</summary>
        public void ScrollTo(object item, ScrollToPosition position, bool animated) { }

        void OnItemsSourceChanged(IEnumerable oldValue, IEnumerable newValue)
        {
            if (oldValue is INotifyCollectionChanged oldCollection) oldCollection.CollectionChanged -= OnCollectionChanged;
            if (newValue is INotifyCollectionChanged newCollection) newCollection.CollectionChanged += OnCollectionChanged;
            _appeared.Clear();
            Rebuild();
        }

        void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) => Rebuild();

        void OnLoadMoreCommandChanged(ICommand oldValue, ICommand newValue)
        {
            if (oldValue != null) oldValue.CanExecuteChanged -= OnCanLoadMoreChanged;
            if (newValue != null) newValue.CanExecuteChanged += OnCanLoadMoreChanged;
            Rebuild();
        }

        void OnCanLoadMoreChanged(object sender, EventArgs e) => Rebuild();

        void Rebuild()
        {
            if (_building) { _again = true; return; }
            _building = true;
            try
            {
                do { _again = false; Build(); } while (_again);
            }
            finally { _building = false; }
        }

        void Build()
        {
            _stack.Children.Clear();
            _swipeViews.Clear();
            var items = ItemsSource?.Cast<object>().ToList() ?? new List<object>();
            // Only Manual gets a button. With Auto and AutoOnScroll nothing loads here, where
            // Syncfusion runs LoadMoreCommand itself when the end of the list is reached.
            var loadMore = LoadMoreOption == LoadMoreOption.Manual && LoadMoreCommand?.CanExecute(null) == true
                ? new Button { Text = "Load more", Command = LoadMoreCommand } : null;

            Add(Create(HeaderTemplate, null), ItemType.Header, null);
            if (loadMore != null && LoadMorePosition == LoadMorePosition.Start) _stack.Children.Add(loadMore);
            var groups = DataSource.Group(items);
            if (groups == null)
                AddItems(items, items);
            else
                foreach (var group in groups)
                {
                    Add(Create(GroupHeaderTemplate, group), ItemType.GroupHeader, group);
                    AddItems(group.Items.Cast<object>(), items);
                }
            Add(Create(FooterTemplate, null), ItemType.Footer, null);
            if (loadMore != null && LoadMorePosition == LoadMorePosition.End) _stack.Children.Add(loadMore);

            // Rows appear once drawn, after the change that added them has run.
            var appeared = items.Where(_appeared.Add).ToList();
            if (appeared.Count > 0)
                Device.BeginInvokeOnMainThread(() => appeared.ForEach(item => ItemAppearing?.Invoke(this, new ItemAppearingEventArgs { ItemData = item })));
        }

        void AddItems(IEnumerable<object> group, List<object> items)
        {
            foreach (var item in group)
            {
                var view = Create(ItemTemplate, item) ?? new Label { Text = item?.ToString() };
                if (ItemSpacing != default)
                    view.Margin = ItemSpacing;
                if (RightSwipeTemplate == null) { Add(view, ItemType.Record, item); continue; }

                var swipeView = Create(RightSwipeTemplate, item);
                swipeView.IsVisible = false;
                _swipeViews.Add(swipeView);
                var row = new Grid { ColumnSpacing = 0, ColumnDefinitions = { new ColumnDefinition(), new ColumnDefinition { Width = GridLength.Auto } } };
                row.Children.Add(view, 0, 0);
                row.Children.Add(swipeView, 1, 0);
                var swipe = new SwipeGestureRecognizer { Direction = SwipeDirection.Left };
                swipe.Swiped += (s, e) => Swipe(item, items.IndexOf(item), swipeView);
                row.GestureRecognizers.Add(swipe);
                Add(row, ItemType.Record, item);
            }
        }

        void Swipe(object item, int index, View swipeView)
        {
            if (!AllowSwiping) return;
            var started = new SwipeStartedEventArgs { ItemData = item, ItemIndex = index };
            SwipeStarted?.Invoke(this, started);
            if (started.Cancel) return;
            ResetSwipe();
            swipeView.IsVisible = true;
            SwipeEnded?.Invoke(this, new SwipeEndedEventArgs { ItemData = item, ItemIndex = index });
        }

        void Add(View view, ItemType type, object data)
        {
            if (view == null) return;
            if (type == ItemType.Record || type == ItemType.GroupHeader)
            {
                var tap = new TapGestureRecognizer();
                tap.Tapped += (s, e) => ItemTapped?.Invoke(this, new ItemTappedEventArgs { ItemData = data, ItemType = type });
                view.GestureRecognizers.Add(tap);
            }
            _stack.Children.Add(view);
        }

        View Create(DataTemplate template, object context)
        {
            if (template is DataTemplateSelector selector) template = selector.SelectTemplate(context, this);
            if (template == null) return null;
            var content = template.CreateContent();
            var view = content as View ?? (content as ViewCell)?.View;
            if (view != null && context != null) view.BindingContext = context;
            return view;
        }
    }
}
