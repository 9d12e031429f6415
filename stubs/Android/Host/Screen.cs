// Stand-in for the phone's screen and touch: prints the page on top as text and acts on numbered elements.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Platform.Android;

namespace Android.Host
{
    public static class Screen
    {
        class Target
        {
            public object Item;           // Element, ToolbarItem, tab Page, or a list row
            public string Label;          // the visible text, for the C# API
            public ListView List; public int Group, Index; // list rows
        }

        static readonly object subscriber = new object();
        static readonly List<object> dialogs = new List<object>();
        static readonly List<Target> targets = new List<Target>();
        static readonly ConditionalWeakTable<object, object> attached = new ConditionalWeakTable<object, object>();
        static readonly ConditionalWeakTable<object, View> itemViews = new ConditionalWeakTable<object, View>();
        static List<Page> shown = new List<Page>();
        static FormsAppCompatActivity activity;
        static Application app;

        /// <summary>Where the screen is printed after each command (null: not printed).</summary>
        public static TextWriter Output { get; set; } = Console.Out;
        /// <summary>The last printed screen.</summary>
        public static string Text { get; private set; } = "";

        internal static void Attach(FormsAppCompatActivity hostActivity, Application application)
        {
            activity = hostActivity; app = application; shown = new List<Page>();
            lock (dialogs) dialogs.Clear();
            MessagingCenter.Unsubscribe<Page, AlertArguments>(subscriber, Page.AlertSignalName);
            MessagingCenter.Unsubscribe<Page, ActionSheetArguments>(subscriber, Page.ActionSheetSignalName);
            MessagingCenter.Unsubscribe<Page, PromptArguments>(subscriber, Page.PromptSignalName);
            MessagingCenter.Subscribe<Page, AlertArguments>(subscriber, Page.AlertSignalName, (p, a) => { lock (dialogs) dialogs.Add(a); });
            MessagingCenter.Subscribe<Page, ActionSheetArguments>(subscriber, Page.ActionSheetSignalName, (p, a) => { lock (dialogs) dialogs.Add(a); });
            MessagingCenter.Subscribe<Page, PromptArguments>(subscriber, Page.PromptSignalName, (p, a) => { lock (dialogs) dialogs.Add(a); });
        }

        // ---------- the C# API ----------

        /// <summary>Runs one command line, waits until the app is idle and returns the printed screen.</summary>
        public static string Run(string command)
        {
            var line = command.Trim();
            var verb = line.Split(' ')[0].ToLowerInvariant();
            var rest = line.Length > verb.Length ? line.Substring(verb.Length).Trim() : "";
            if (verb == "wait") Thread.Sleep(TimeSpan.FromSeconds(double.Parse(rest, CultureInfo.InvariantCulture)));
            else if (verb == "notifications") return Print(ListNotifications());
            else if (verb != "screen" && verb != "") Looper.Main.Invoke(() => Execute(verb, rest));
            WaitIdle();
            return Print(null);
        }

        public static string Tap(string what) => Run("tap " + Find(what));
        public static string Type(string what, string text) => Run("type " + Find(what) + " " + text);
        public static string Pick(string what, string choice) => Run("pick " + Find(what) + " " + choice);
        public static string Toggle(string what) => Run("toggle " + Find(what));
        public static string Answer(string text = null) => Run(text == null ? "answer" : "answer " + text);
        public static string Back() => Run("back");

        /// <summary>Reprints the screen until it shows <paramref name="text"/>; throws TimeoutException after <paramref name="timeout"/>.</summary>
        public static string WaitFor(string text, TimeSpan? timeout = null)
        {
            var end = DateTime.UtcNow + (timeout ?? TimeSpan.FromSeconds(20));
            while (true)
            {
                if (Run("screen").Contains(text)) return Text;
                if (DateTime.UtcNow > end) throw new TimeoutException("Screen never showed \"" + text + "\":\n" + Text);
                Thread.Sleep(100);
            }
        }

        /// <summary>The number of the element whose visible text is <paramref name="what"/> (exact first, then contained).</summary>
        public static int Find(string what)
        {
            if (int.TryParse(what, out var n)) return n;
            if (targets.Count == 0) Run("screen");
            var t = targets.FindIndex(x => string.Equals(x.Label, what, StringComparison.OrdinalIgnoreCase));
            if (t < 0) t = targets.FindIndex(x => x.Label != null && x.Label.IndexOf(what, StringComparison.OrdinalIgnoreCase) >= 0);
            if (t < 0) throw new ArgumentException("Nothing on screen called \"" + what + "\":\n" + Text);
            return t + 1;
        }

        /// <summary>Waits until the UI thread has been idle for a moment, bringing page appearance up to date.</summary>
        public static void WaitIdle()
        {
            var end = DateTime.UtcNow.AddSeconds(20);
            bool changed;
            do
            {
                Looper.Main.WaitIdle(TimeSpan.FromMilliseconds(150), TimeSpan.FromSeconds(15));
                changed = false;
                Looper.Main.Invoke(() => changed = SyncPages());
            } while (changed && DateTime.UtcNow < end);
        }

        /// <summary>Reads commands from <paramref name="input"/> until "quit" or the end.</summary>
        public static void CommandLoop(TextReader input)
        {
            string line;
            while ((line = input.ReadLine()) != null)
            {
                if (line.Trim() == "quit") break;
                try { Run(line); }
                catch (Exception e) { Output?.WriteLine("! " + (e is TargetInvocationException t ? t.InnerException : e).Message); }
            }
        }

        // ---------- commands ----------

        static void Execute(string verb, string rest)
        {
            var args = rest.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            object T(int i = 0) => targets[int.Parse(args[i]) - 1];
            string After(int i) => string.Join(" ", rest.Split(' ').Skip(i + 1));
            double D(int i) => double.Parse(args[i], CultureInfo.InvariantCulture);
            switch (verb)
            {
                case "tap": Tap((Target)T()); break;
                case "type": TypeInto(((Target)T()).Item, After(0)); break;
                case "pick": PickIn((Picker)((Target)T()).Item, After(0)); break;
                case "toggle": Toggle(((Target)T()).Item); break;
                case "date": SetDate((Element)((Target)T()).Item, DateTime.ParseExact(args[1], "yyyy-MM-dd", CultureInfo.InvariantCulture)); break;
                case "time": ((TimePicker)((Target)T()).Item).Time = TimeSpan.ParseExact(args[1], "h\\:mm", CultureInfo.InvariantCulture); break;
                case "swipe": Swipe((View)((Target)T()).Item, args.Length > 1 ? args[1] : null); break;
                case "refresh": Refresh(((Target)T()).Item); break;
                case "maptap": CallMap(((Target)T()).Item, "Tap", D(1), D(2)); break;
                case "mappress": CallMap(((Target)T()).Item, "Press", D(1), D(2)); break;
                case "back": activity.OnBackPressed(); break;
                case "answer": AnswerDialog(rest.Length > 0 ? rest : null); break;
                case "sleep": Phone.Background(); break;
                case "resume": Phone.Foreground(); break;
                case "offline": DeviceState.Online = false; break;
                case "online": DeviceState.Online = true; break;
                case "gps": DeviceState.SetPosition(D(0), D(1)); break;
                case "scan": DeviceState.CameraPicture = Path.GetFullPath(rest); break;
                case "push": Phone.Push(ParsePairs(rest)); break;
                case "token": Phone.Token(rest); break;
                case "open": Phone.OpenNotification(int.Parse(args[0]) - 1); break;
                case "link": Phone.OpenLink(rest); break;
                case "trim": Phone.Trim(); break;
                default: throw new ArgumentException("unknown command: " + verb);
            }
        }

        static Dictionary<string, string> ParsePairs(string text)
        {
            var data = new Dictionary<string, string>();
            string key = null;
            foreach (var word in text.Split(' '))
            {
                var eq = word.IndexOf('=');
                if (eq > 0) { key = word.Substring(0, eq); data[key] = word.Substring(eq + 1); }
                else if (key != null) data[key] += " " + word;
            }
            return data;
        }

        static void Tap(Target t)
        {
            switch (t.Item)
            {
                // A row tap goes straight to the list's row-tapped notification with the stored
                // group and index. No native row view or touch is involved.
                case Cell cell: t.List.NotifyRowTapped(t.Group, t.Index, cell); break;
                case ToolbarItem item: ((IMenuItemController)item).Activate(); break;
                case Page tab: ((MultiPage<Page>)tab.Parent).CurrentPage = tab; break;
                case Switch or CheckBox: Toggle(t.Item); break;
                // The button gets pressed, released and clicked in one step, with no native touch
                // and no time between them. A button that also carries a tap recognizer is handled
                // by the next case instead.
                case IButtonController b when t.Item is not View v || !v.GestureRecognizers.OfType<TapGestureRecognizer>().Any():
                    b.SendPressed(); b.SendReleased(); b.SendClicked(); break;
                case View v when v.GestureRecognizers.OfType<TapGestureRecognizer>().FirstOrDefault() is TapGestureRecognizer tap:
                    tap.SendTapped(v); break;
                case View v when Renderer(v)?.View is Android.Views.ViewGroup g && g.ChildCount > 0 && g.GetChildAt(0).PerformClick(): break;
                // Tapping a text field only sets IsFocused, as a renderer would; no keyboard
                // opens.
                case Entry or Editor or SearchBar: SetFocus((VisualElement)t.Item, true); break;
                case ItemsView iv: break;
                case object item when t.List == null && itemParents.TryGetValue(item, out var owner) && owner is SelectableItemsView sv:
                    sv.SelectedItem = ((View)item).BindingContext; break;
            }
        }

        static readonly ConditionalWeakTable<object, object> itemParents = new ConditionalWeakTable<object, object>();

        static void SetFocus(VisualElement e, bool focused) => ((IElementController)e).SetValueFromRenderer(VisualElement.IsFocusedPropertyKey, focused);

        static void TypeInto(object item, string text)
        {
            var e = (VisualElement)item;
            SetFocus(e, true);
            switch (item)
            {
                // The whole text arrives in one assignment, so the app sees a single Text change
                // rather than one per keystroke as on a device.
                case Entry entry: entry.Text = text; break;
                case Editor editor: editor.Text = text; break;
                // The search runs at once, as if the user had pressed the keyboard's search key
                // right after typing.
                case SearchBar bar: bar.Text = text; ((ISearchBarController)bar).OnSearchButtonPressed(); break;
            }
            SetFocus(e, false);
        }

        static void PickIn(Picker picker, string choice)
        {
            var items = picker.Items;
            var i = items.IndexOf(choice);
            if (i < 0) i = items.ToList().FindIndex(x => x.Equals(choice, StringComparison.OrdinalIgnoreCase));
            if (i < 0 && int.TryParse(choice, out var n)) i = n;
            if (i < 0 || i >= items.Count) throw new ArgumentException("no such choice: " + choice);
            picker.SelectedIndex = i;
        }

        static void Toggle(object item)
        {
            if (item is Switch s) s.IsToggled = !s.IsToggled;
            else if (item is CheckBox c) c.IsChecked = !c.IsChecked;
            else if (item is SwitchCell sc) sc.On = !sc.On;
        }

        /// <summary>A date field: the renderer's dialog when it opens one, else the Date property.</summary>
        static void SetDate(Element e, DateTime date)
        {
            if (Renderer(e)?.View is Android.Views.ViewGroup g && g.ChildCount > 0 && g.GetChildAt(0).PerformClick()
                && Phone.OpenDialogs.OfType<Android.App.DatePickerDialog>().LastOrDefault() is Android.App.DatePickerDialog dialog)
                dialog.Pick(date);
            else DateProp(e.GetType()).SetValue(e, date);
        }

        /// <summary>The most derived Date property (a control may hide DatePicker's with a nullable one).</summary>
        static PropertyInfo DateProp(System.Type type)
        {
            for (var t = type; t != null; t = t.BaseType)
                if (t.GetProperty("Date", BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly) is PropertyInfo p) return p;
            return null;
        }

        static void Swipe(View v, string direction)
        {
            foreach (var s in v.GestureRecognizers.OfType<SwipeGestureRecognizer>())
            {
                var dir = direction == null ? s.Direction : Enum.Parse<SwipeDirection>(direction, true);
                if (dir == 0 || (s.Direction & dir) == 0) continue;
                var one = new[] { SwipeDirection.Left, SwipeDirection.Right, SwipeDirection.Up, SwipeDirection.Down }.First(d => (dir & d) != 0);
                s.SendSwiped(v, one);
                return;
            }
        }

        static void Refresh(object item)
        {
            switch (item)
            {
                case ListView lv:
                    ((IElementController)lv).SetValueFromRenderer(ListView.IsRefreshingProperty, true);
                    ((IListViewController)lv).SendRefreshing();
                    break;
                case RefreshView rv: rv.IsRefreshing = true; break;
                default:
                    // Pull-to-refresh controls from stubs: raise their Refreshing event, or run their RefreshCommand.
                    var type = item.GetType();
                    for (var t = type; t != null; t = t.BaseType)
                        if (t.GetField("Refreshing", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public) is FieldInfo f && f.GetValue(item) is Delegate d)
                        {
                            var argType = d.Method.GetParameters()[1].ParameterType;
                            d.DynamicInvoke(item, argType == typeof(EventArgs) ? EventArgs.Empty : Activator.CreateInstance(argType, true));
                            return;
                        }
                    if (type.GetProperty("RefreshCommand")?.GetValue(item) is System.Windows.Input.ICommand c && c.CanExecute(null)) c.Execute(null);
                    break;
            }
        }

        static MethodInfo MapMethod(object item, string word) => item.GetType().GetMethods().FirstOrDefault(m =>
            m.Name.Contains(word) && m.GetParameters().Length == 2 && m.GetParameters().All(p => p.ParameterType == typeof(double)));

        static void CallMap(object item, string word, double lat, double lon) => MapMethod(item, word).Invoke(item, new object[] { lat, lon });

        static void AnswerDialog(string text)
        {
            object d;
            lock (dialogs) { d = dialogs.FirstOrDefault(); if (d != null) dialogs.RemoveAt(0); }
            switch (d)
            {
                case AlertArguments a: a.SetResult(text != null && (a.Cancel == null || !string.Equals(text, a.Cancel, StringComparison.OrdinalIgnoreCase))); break;
                case ActionSheetArguments s:
                    var buttons = s.Buttons?.ToList() ?? new List<string>();
                    if (text != null && int.TryParse(text, out var n) && n >= 1 && n <= buttons.Count) text = buttons[n - 1];
                    s.SetResult(text ?? s.Cancel);
                    break;
                case PromptArguments p: p.SetResult(text); break;
                case null: throw new InvalidOperationException("no question on screen");
            }
        }

        /// <summary>The Back key: a question is cancelled, then the modal page, then the page itself decides.</summary>
        internal static bool BackKey()
        {
            lock (dialogs) if (dialogs.Count > 0) { AnswerDialog(null); return true; }
            var modals = app.MainPage.Navigation.ModalStack;
            if (modals.Count > 0)
            {
                if (!modals[modals.Count - 1].SendBackButtonPressed()) app.MainPage.Navigation.PopModalAsync();
                return true;
            }
            return app.MainPage.SendBackButtonPressed();
        }

        // ---------- pages on screen ----------

        static List<Page> Chain()
        {
            var chain = new List<Page>();
            if (app?.MainPage == null) return chain;
            var modals = app.MainPage.Navigation.ModalStack;
            var page = modals.Count > 0 ? modals[modals.Count - 1] : app.MainPage;
            while (page != null)
            {
                chain.Add(page);
                page = page switch
                {
                    NavigationPage n => n.CurrentPage,
                    TabbedPage t => t.CurrentPage,
                    CarouselPage c => c.CurrentPage,
                    FlyoutPage f => f.Detail,
                    _ => null,
                };
            }
            return chain;
        }

        /// <summary>Pages that left the screen disappear, pages that came appear (as the platform's renderers do).</summary>
        static bool SyncPages()
        {
            var chain = Chain();
            if (chain.SequenceEqual(shown)) return false;
            foreach (var p in Enumerable.Reverse(shown).Where(p => !chain.Contains(p))) p.SendDisappearing();
            var size = new Rectangle(0, 0, DeviceState.ScreenWidth / DeviceState.Density, DeviceState.ScreenHeight / DeviceState.Density);
            foreach (var p in chain)
            {
                // Here this flag is set by hand for each page on screen, and for each printed view
                // in Walk. On a device the Forms platform sets it when it gives an element a
                // renderer.
                p.IsPlatformEnabled = true;
                AttachRenderer(p);
                if (p.Bounds != size) try { p.Layout(size); } catch (Exception e) { Console.Error.WriteLine("layout: " + e.Message); }
            }
            foreach (var p in chain.Where(p => !shown.Contains(p))) p.SendAppearing();
            shown = chain;
            return true;
        }

        static IVisualElementRenderer Renderer(Element e) => attached.TryGetValue(e, out var r) ? r as IVisualElementRenderer : null;

        /// <summary>The icon a renderer put at the end of its native text field.</summary>
        static string EndIcon(Element e) => Renderer(e)?.View is Android.Views.ViewGroup g && g.ChildCount > 0
            && g.GetChildAt(0) is Android.Widget.TextView t && t.GetCompoundDrawables()[2]?.Name is string n ? " (icon " + n + ")" : "";

        /// <summary>Creates the app's exported renderer for an element the first time it is shown.</summary>
        static void AttachRenderer(VisualElement e)
        {
            if (attached.TryGetValue(e, out _)) return;
            object renderer = null;
            try
            {
                var type = Registrar.Registered.GetHandlerType(e.GetType());
                if (type != null && typeof(IVisualElementRenderer).IsAssignableFrom(type))
                {
                    var r = (IVisualElementRenderer)Activator.CreateInstance(type, activity);
                    r.SetElement(e);
                    // Every renderer is laid out to the full screen in pixels, whatever its
                    // element's bounds. On the platform, each native view gets its own element's
                    // size.
                    r.View.Layout(0, 0, (int)DeviceState.ScreenWidth, (int)DeviceState.ScreenHeight);
                    renderer = r;
                }
            }
            catch (Exception ex) { Console.Error.WriteLine("renderer for " + e.GetType().Name + ": " + (ex.InnerException ?? ex).Message); }
            attached.Add(e, renderer ?? new object());
        }

        // ---------- printing ----------

        static string Print(string body)
        {
            string text = body;
            if (text == null) Looper.Main.Invoke(() => text = Render());
            Text = text;
            Output?.Write(text);
            return text;
        }

        static string ListNotifications()
        {
            var sb = new StringBuilder("== notifications\n");
            int i = 0;
            foreach (var (id, n) in Phone.Notifications) sb.Append($"  ({++i}) {Q(n.Text)}\n");
            return sb.ToString();
        }

        static string Q(string s) => "\"" + (s ?? "").Replace("\n", "\\n") + "\"";

        static string Render()
        {
            targets.Clear();
            var sb = new StringBuilder();
            var chain = Chain();
            if (chain.Count == 0) return "== (no page)\n";
            var leaf = chain[chain.Count - 1];
            var nav = chain.OfType<NavigationPage>().LastOrDefault();
            sb.Append($"== {leaf.GetType().Name} {Q(leaf.Title)}  [nav {nav?.Navigation.NavigationStack.Count ?? 0}, modal {app.MainPage.Navigation.ModalStack.Count}]");
            if (Phone.InBackground) sb.Append("  (in background)");
            sb.Append('\n');
            if (NavigationPage.GetTitleView(leaf) is View titleView)
                Walk(sb, titleView, 1);
            switch (leaf)
            {
                case ContentPage cp: Walk(sb, cp.Content, 1); break;
                case FlyoutPage fp: Walk(sb, (fp.Flyout as ContentPage)?.Content, 1); break;
            }
            var tools = chain.SelectMany(p => p.ToolbarItems).ToList();
            if (tools.Count > 0)
                sb.Append("  toolbar:").Append(string.Concat(tools.Select(t => string.IsNullOrEmpty(t.Text) && Source(t.IconImageSource) is string icon
                    ? $" {Number(t, icon)} {icon}" : $" {Number(t, t.Text)} {Q(t.Text)}"))).Append('\n');
            foreach (var tabs in chain.OfType<TabbedPage>())
                sb.Append("  tabs:").Append(string.Concat(tabs.Children.Select(c => $" {Number(c, TabName(c))} {(c == tabs.CurrentPage ? "*" : "")}{TabName(c)}{(Source(c.IconImageSource)?.EndsWith("_badge") == true ? " (badge)" : "")}"))).Append('\n');
            lock (dialogs)
                switch (dialogs.FirstOrDefault())
                {
                    case AlertArguments a: sb.Append($"ALERT {Q(a.Title)} {Q(a.Message)}{(a.Accept != null ? $" [{a.Accept}]" : "")}{(a.Cancel != null ? $" [{a.Cancel}]" : "")}\n"); break;
                    case ActionSheetArguments s:
                        int i = 0;
                        sb.Append($"ACTIONS {Q(s.Title)}{string.Concat((s.Buttons ?? new string[0]).Select(b => $" ({++i}) {Q(b)}"))}{(s.Destruction != null ? $" [{s.Destruction}]" : "")}{(s.Cancel != null ? $" [{s.Cancel}]" : "")}\n");
                        break;
                    case PromptArguments p: sb.Append($"PROMPT {Q(p.Title)} {Q(p.Message)} = {Q(p.InitialValue)} [{p.Accept}] [{p.Cancel}]\n"); break;
                }
            return sb.ToString();
        }

        static string Number(object item, string label, ListView list = null, int group = 0, int index = 0)
        {
            targets.Add(new Target { Item = item, Label = label, List = list, Group = group, Index = index });
            return "[" + targets.Count + "]";
        }

        static string TabName(Page p) => string.IsNullOrEmpty(p.Title) ? Source(p.IconImageSource) : p.Title;

        static string Source(ImageSource s) => s switch
        {
            FileImageSource f => f.File,
            UriImageSource u => u.Uri?.ToString(),
            FontImageSource g => "glyph " + g.Glyph,
            null => "",
            _ => s.GetType().Name,
        };

        static void Line(StringBuilder sb, int indent, string text) => sb.Append(' ', indent * 2).Append(text).Append('\n');

        static void Walk(StringBuilder sb, Element element, int indent)
        {
            if (element is not VisualElement ve || !ve.IsVisible) return;
            ve.IsPlatformEnabled = true;
            AttachRenderer(ve);
            var view = ve as View;
            var taps = view?.GestureRecognizers.Any(g => g is TapGestureRecognizer) == true;
            var swipes = view?.GestureRecognizers.Any(g => g is SwipeGestureRecognizer) == true;
            string N(string label) => Number(element, label) + " ";
            string Off() => ve.IsEnabled ? "" : " (disabled)";
            var lead = taps || swipes ? null : "";
            switch (element)
            {
                case Label l:
                    var text = l.Text ?? l.FormattedText?.ToString();
                    Line(sb, indent, (taps ? N(text) : "") + "Label " + Q(text)); return;
                case Button b: Line(sb, indent, N(b.Text) + "Button " + Q(b.Text) + Off()); return;
                case ImageButton ib: Line(sb, indent, N(Source(ib.Source)) + "ImageButton " + Q(Source(ib.Source)) + Off()); return;
                case Entry en: Line(sb, indent, N(en.Placeholder) + "Entry " + Q(en.Placeholder) + " = " + Q(en.Text) + (en.IsPassword ? " (password)" : "") + Off() + EndIcon(en)); return;
                case Editor ed: Line(sb, indent, N(ed.Placeholder) + "Editor " + Q(ed.Placeholder) + " = " + Q(ed.Text) + Off()); return;
                case SearchBar sbar: Line(sb, indent, N(sbar.Placeholder) + "SearchBar " + Q(sbar.Placeholder) + " = " + Q(sbar.Text) + Off()); return;
                case Picker p:
                    var sel = p.SelectedIndex >= 0 && p.SelectedIndex < p.Items.Count ? p.Items[p.SelectedIndex] : "";
                    Line(sb, indent, N(p.Title) + "Picker " + Q(p.Title) + " = " + Q(sel) + Off()); return;
                case TimePicker tp: Line(sb, indent, N(null) + "TimePicker = " + tp.Time.ToString("hh\\:mm") + Off()); return;
                case Switch sw: Line(sb, indent, N(null) + "Switch " + (sw.IsToggled ? "on" : "off") + Off()); return;
                case CheckBox cb: Line(sb, indent, N(null) + "CheckBox " + (cb.IsChecked ? "on" : "off") + Off()); return;
                case Image im: // an image that describes itself (a barcode) prints that description
                    var own = im.GetType().GetMethod("ToString", System.Type.EmptyTypes).DeclaringType != typeof(object);
                    Line(sb, indent, (taps ? N(Source(im.Source)) : "") + (own ? im.ToString() : "Image " + Q(Source(im.Source)))); return;
                case ActivityIndicator ai: if (ai.IsRunning) Line(sb, indent, "ActivityIndicator (running)"); return;
                case BoxView: return;
                case ListView lv: WalkList(sb, lv, indent); return;
                case ItemsView iv: WalkItems(sb, iv, indent); return;
            }
            IReadOnlyList<Element> children = element is DatePicker ? new List<Element>() : ((IElementController)element).LogicalChildren;
            var refresh = element is RefreshView || element.GetType().Name.Contains("PullToRefresh");
            if (element is Layout || children.Count > 0)
            {
                if (taps || swipes || refresh)
                {
                    Line(sb, indent, N(element.GetType().Name) + element.GetType().Name + (taps ? " (tap)" : "") + (swipes ? " (swipe)" : "") + (refresh ? " (pull to refresh)" : ""));
                    indent++;
                }
                foreach (var c in children.ToList()) Walk(sb, c, indent);
                return;
            }
            // A view the screen doesn't know: its own description.
            var desc = element.ToString();
            if (desc == element.GetType().FullName) desc = element.GetType().Name;
            var dateProp = DateProp(element.GetType());
            if (dateProp != null && (dateProp.PropertyType == typeof(DateTime) || dateProp.PropertyType == typeof(DateTime?)))
            {
                var date = (DateTime?)dateProp.GetValue(element);
                Line(sb, indent, N(null) + element.GetType().Name + " = " + (date?.ToString("yyyy-MM-dd") ?? Q(element.GetType().GetProperty("Placeholder")?.GetValue(element) as string)) + Off());
            }
            else if (taps || swipes || MapMethod(element, "Tap") != null)
                Line(sb, indent, N(desc) + desc + (taps ? " (tap)" : "") + (swipes ? " (swipe)" : ""));
            else Line(sb, indent, desc);
        }

        static void WalkList(StringBuilder sb, ListView lv, int indent)
        {
            if (lv.IsPullToRefreshEnabled) { Line(sb, indent, Number(lv, "ListView") + " ListView (pull to refresh)" + (lv.IsRefreshing ? " (refreshing)" : "")); indent++; }
            if (lv.Header is View hv) Walk(sb, hv, indent); else if (lv.Header != null) Line(sb, indent, Q(lv.Header.ToString()));
            var items = lv.TemplatedItems;
            if (lv.IsGroupingEnabled)
                for (int g = 0; g < items.Count; g++)
                {
                    var group = (IReadOnlyList<Cell>)((ITemplatedItemsList<Cell>)items).GetGroup(g);
                    Line(sb, indent, "# " + CellText(((ITemplatedItemsList<Cell>)group).HeaderContent, out _));
                    for (int i = 0; i < group.Count; i++) WalkCell(sb, lv, group[i], g, i, indent + 1);
                }
            else
                for (int i = 0; i < items.Count; i++) WalkCell(sb, lv, items[i], 0, i, indent);
            if (lv.Footer is View fv) Walk(sb, fv, indent); else if (lv.Footer != null) Line(sb, indent, Q(lv.Footer.ToString()));
        }

        static readonly ConditionalWeakTable<Cell, object> appeared = new ConditionalWeakTable<Cell, object>();

        static void WalkCell(StringBuilder sb, ListView lv, Cell cell, int group, int index, int indent)
        {
            // Each cell is announced as appearing once, the first time it is printed, whether or
            // not it would fit on a real screen, and it is never announced as disappearing. A
            // ListView on a device raises these as rows scroll in and out.
            if (!appeared.TryGetValue(cell, out _)) { appeared.Add(cell, null); lv.SendCellAppearing(cell); }
            var text = CellText(cell, out var view);
            var n = Number(cell, text ?? "", lv, group, index);
            if (view == null) { Line(sb, indent, n + " " + text); return; }
            Line(sb, indent, n);
            Walk(sb, view, indent + 1);
        }

        static string CellText(Cell cell, out View view)
        {
            view = (cell as ViewCell)?.View;
            return cell switch
            {
                TextCell t => Q(t.Text) + (string.IsNullOrEmpty(t.Detail) ? "" : " " + Q(t.Detail)),
                SwitchCell s => Q(s.Text) + " " + (s.On ? "on" : "off"),
                EntryCell e => Q(e.Label) + " = " + Q(e.Text),
                ViewCell => null,
                null => "",
                _ => cell.GetType().Name,
            };
        }

        /// <summary>CollectionView and friends: each item shown through its template.</summary>
        static void WalkItems(StringBuilder sb, ItemsView iv, int indent)
        {
            if (iv.ItemsSource == null) return;
            foreach (var item in iv.ItemsSource)
            {
                // One view per item is built from the template and kept while the item lives, with
                // no recycling as a CollectionView does on a device. Template or selector changes
                // don't reach items that were already shown.
                if (!itemViews.TryGetValue(item, out var v))
                {
                    var template = iv.ItemTemplate is DataTemplateSelector s ? s.SelectTemplate(item, iv) : iv.ItemTemplate;
                    v = template?.CreateContent() as View ?? new Label { Text = item?.ToString() };
                    v.BindingContext = item;
                    v.Parent = iv;
                    itemViews.Add(item, v);
                    itemParents.AddOrUpdate(v, iv);
                }
                var selected = iv is SelectableItemsView sv && Equals(sv.SelectedItem, item) ? " *" : "";
                Line(sb, indent, Number(v, item?.ToString()) + selected);
                Walk(sb, v, indent + 1);
            }
        }
    }
}
