// Stand-in for the phone that runs the app (its Android head, which is not in the project and can't be built here):
// loads the real App as MainActivity would, shows the top page as numbered lines of text and takes typed commands.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using NORTAVEL;
using NORTAVEL.FormsLibrary;
using NORTAVEL.FormsLibrary.FormsVideoLibrary;
using NORTAVEL.Model;
using Rg.Plugins.Popup.Services;
using Xamarin.CommunityToolkit.UI.Views;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Phone
{
    public class Phone : IDisposable
    {
        /// <summary>
        /// Every page is laid out at this fixed size, where a device lays pages out at its own
        /// screen size and again whenever that size changes.
        /// </summary>
        public const double Width = 360, Height = 640;
        public readonly Platform Platform;
        public readonly Sdk Sdk;
        public App App;
        public readonly List<string> Log = new List<string>();
        readonly List<string> shown = new List<string>();
        readonly List<AlertArguments> alerts = new List<AlertArguments>();
        readonly ConditionalWeakTable<WebView, string> webUrls = new ConditionalWeakTable<WebView, string>();
        readonly ConditionalWeakTable<object, View> carouselViews = new ConditionalWeakTable<object, View>();
        List<(Element element, string text, Action tap)> items = new List<(Element, string, Action)>();

        public Phone(string runtimePlatform = "Android", bool offline = false)
        {
            Platform = new Platform(runtimePlatform);
            Device.PlatformServices = Platform;
            Device.Info = new PhoneInfo();
            Device.SetIdiom(TargetIdiom.Phone);
            DependencyService.RegisterSingleton<ISystemResourcesProvider>(Platform);
            Platform.WaitsForUser = () => Alert != null;
            Sdk = new Sdk(this);
            DependencyService.RegisterSingleton<IVersionManager>(Sdk);
            DependencyService.RegisterSingleton<IJpushBind>(Sdk);
            DependencyService.RegisterSingleton<IAliPay>(Sdk);
            Connectivity.AirplaneMode = offline;
            // The app's private data folder, which a phone always has.
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.DoNotVerify));
            // As on Android, an alert can only be shown from the main thread.
            MessagingCenter.Subscribe<Page, AlertArguments>(this, Page.AlertSignalName, (page, alert) =>
            {
                if (Platform.IsInvokeRequired) throw new InvalidOperationException("Can't create handler inside thread that has not called Looper.prepare()");
                lock (alerts) alerts.Add(alert);
            });
        }

        public bool Quit => Platform.Quit;

        public void Dispose()
        {
            Sdk.Unsubscribe();
            MessagingCenter.Unsubscribe<Page, AlertArguments>(this, Page.AlertSignalName);
        }

        // A line shown above the next screen: what a device or SDK stand-in was asked to do.
        public void Show(string notice)
        {
            lock (shown) { shown.Add(notice); Log.Add(notice); }
        }

        // As MainActivity.OnCreate: LoadApplication(new App()), then the first page appears.
        public void Start()
        {
            Platform.Run(() =>
            {
                PopupNavigation.Instance.PopAllAsync(false);
                App = new App();
                if (App.MainPage is NavigationPage nav)
                {
                    nav.Pushed += (s, e) => { Previous(nav)?.SendDisappearing(); Appear(e.Page); };
                    nav.Popped += (s, e) => { e.Page.SendDisappearing(); Appear(nav.CurrentPage); };
                    nav.PoppedToRoot += (s, e) => { ((PoppedToRootEventArgs)e).PoppedPages.LastOrDefault()?.SendDisappearing(); Appear(nav.CurrentPage); };
                }
                App.SendStart();
                Appear(App.MainPage);
            });
            Settle();
        }

        static Page Previous(NavigationPage nav)
        {
            var stack = nav.Navigation.NavigationStack;
            return stack.Count > 1 ? stack[stack.Count - 2] : null;
        }

        // The page's renderer is attached (alerts wait for it), then it appears on the screen.
        void Appear(Page page)
        {
            Attach(page);
            page.SendAppearing();
            page.Layout(new Rectangle(0, 0, Width, Height));
        }

        static void Attach(Page page)
        {
            page.IsPlatformEnabled = true;
            foreach (var child in ((IElementController)page).LogicalChildren.OfType<Page>()) Attach(child);
        }

        public void Settle() => Platform.Loop(200);

        AlertArguments Alert
        {
            get { lock (alerts) { alerts.RemoveAll(a => a.Result.Task.IsCompleted); return alerts.FirstOrDefault(); } }
        }

        TabbedPage Tabs => (App.MainPage as NavigationPage)?.CurrentPage as TabbedPage ?? App.MainPage as TabbedPage;

        public Page TopPage
        {
            get
            {
                var popups = PopupNavigation.Instance.PopupStack;
                if (popups.Count > 0) return popups[popups.Count - 1];
                Page page = App.MainPage;
                var modal = page.Navigation.ModalStack;
                if (modal.Count > 0) page = modal[modal.Count - 1];
                while (page is NavigationPage || page is TabbedPage)
                    page = page is NavigationPage nav ? nav.CurrentPage : ((TabbedPage)page).CurrentPage;
                return page;
            }
        }

        public string Screen()
        {
            var text = new StringBuilder();
            lock (shown) { foreach (var notice in shown) text.AppendLine(notice); shown.Clear(); }
            items = new List<(Element, string, Action)>();
            var alert = Alert;
            if (alert != null)
            {
                text.AppendLine("【" + alert.Title + "】 " + alert.Message);
                if (alert.Accept != null) items.Add((null, "[" + alert.Accept + "]", () => alert.SetResult(true)));
                items.Add((null, "[" + alert.Cancel + "]", () => alert.SetResult(false)));
            }
            else
            {
                var page = TopPage;
                text.AppendLine("== " + page.Title + " ==");
                if (Tabs != null && PopupNavigation.Instance.PopupStack.Count == 0 && Tabs.Children.Contains(page))
                    text.AppendLine("标签: " + string.Join(" ", Tabs.Children.Select((t, i) => (i + 1) + (t == page ? "[" + t.Title + "]" : " " + t.Title))));
                Describe(page);
            }
            for (int i = 0; i < items.Count; i++) text.AppendLine((i + 1).ToString().PadLeft(3) + " " + items[i].text);
            return text.ToString();
        }

        void Add(Element element, string text, Action tap) => items.Add((element, text?.Replace('\n', ' ') ?? "", tap));

        void Describe(Element element)
        {
            if (element is VisualElement visual && !visual.IsVisible) return;
            switch (element)
            {
                case Label label: Add(label, label.FormattedText?.ToString() ?? label.Text, Tapper(label)); return;
                case Button button: Add(button, "[" + button.Text + "]" + (button.IsEnabled ? "" : " (不可用)"), button.IsEnabled ? () => Click(button) : (Action)null); return;
                case ImageButton button: Add(button, "[图片按钮 " + Source(button.Source) + "]", () => Click(button)); return;
                case Entry entry: Add(entry, "[输入 " + (string.IsNullOrEmpty(entry.Text) ? "(" + entry.Placeholder + ")" : entry.Text) + "]", null); return;
                case Picker picker: Add(picker, "[选择 " + (picker.SelectedIndex >= 0 ? picker.Items[picker.SelectedIndex] : "(" + picker.Title + ")") + "] 可选: " + string.Join(" / ", picker.Items), null); return;
                case Image image: Add(image, "图片 " + Source(image.Source), Tapper(image)); return;
                case WebView web: Add(web, "网页 " + (webUrls.TryGetValue(web, out var url) ? url : (web.Source as UrlWebViewSource)?.Url ?? "(HTML)"), null); return;
                case MediaElement media: Add(media, "视频 " + media.Source + " (" + media.CurrentState + ")", null); return;
                case ActivityIndicator busy: if (busy.IsRunning) Add(busy, "加载中…", null); return;
                case IndicatorView _: return;
                case ListView list:
                    // The header above the rows and the footer below them, as the renderer draws them.
                    var header = ((IListViewController)list).HeaderElement;
                    if (header != null) Describe(header);
                    var cells = ((ITemplatedItemsView<Cell>)list).TemplatedItems;
                    for (int i = 0; i < cells.Count; i++)
                    {
                        int row = i;
                        Add(list, "── 第" + (i + 1) + "行", () => list.NotifyRowTapped(0, row, cells[row]));
                        Template(() => cells[row]);
                    }
                    var footer = ((IListViewController)list).FooterElement;
                    if (footer != null) Describe(footer);
                    return;
                case TableView table:
                    foreach (var section in table.Root)
                        foreach (var cell in section)
                        {
                            var tappable = cell;
                            Add(cell, "── 行", () => ((ITableViewController)table).Model.RowSelected(tappable));
                            Describe(cell);
                        }
                    return;
                case TextCell textCell: Add(textCell, textCell.Text + " " + textCell.Detail, null); return;
                case ViewCell viewCell: Describe(viewCell.View); return;
                case CarouselView carousel:
                    var all = Items(carousel);
                    // The renderer shows the item at Position when the carousel is first drawn, and scrolls to each new Position.
                    if (carousel.CurrentItem == null && carousel.Position < all.Count)
                    {
                        Platform.Run(() => carousel.CurrentItem = all[carousel.Position]);
                        carousel.PropertyChanged += (s, e) =>
                        {
                            var source = Items(carousel);
                            if (e.PropertyName == nameof(CarouselView.Position) && carousel.Position < source.Count) carousel.CurrentItem = source[carousel.Position];
                        };
                    }
                    Add(carousel, "轮播 " + (carousel.Position + 1) + "/" + all.Count, null);
                    if (carousel.Position >= 0 && carousel.Position < all.Count) Template(() => CarouselItem(carousel, all[carousel.Position]));
                    return;
            }
            var tap = Tapper(element as View);
            if (tap != null) Add(element, "[点击区域]", tap);
            foreach (var child in ((IElementController)element).LogicalChildren.ToList()) Describe(child);
        }

        // An item drawn from the app's template; a template that fails shows its error in place of the item.
        void Template(Func<Element> create)
        {
            try { Describe(create()); }
            catch (Exception e) { Add(null, "[异常] " + e.GetType().Name + ": " + e.Message, null); }
        }

        static List<object> Items(CarouselView carousel) => (carousel.ItemsSource as IEnumerable)?.Cast<object>().ToList() ?? new List<object>();

        View CarouselItem(CarouselView carousel, object item)
        {
            if (!carouselViews.TryGetValue(item, out var view))
            {
                view = (View)carousel.ItemTemplate.CreateContent();
                view.BindingContext = item;
                view.Parent = carousel;
                carouselViews.Add(item, view);
            }
            return view;
        }

        static Action Tapper(View view)
        {
            var taps = view?.GestureRecognizers.OfType<TapGestureRecognizer>().ToList();
            if (taps == null || taps.Count == 0) return null;
            return () => taps.ForEach(t => t.SendTapped(view));
        }

        static void Click(IButtonController button)
        {
            button.SendPressed();
            button.SendReleased();
            button.SendClicked();
        }

        static string Source(ImageSource source)
        {
            switch (source)
            {
                case FileImageSource file: return file.File;
                case UriImageSource uri: return uri.Uri?.ToString();
                case null: return "(无)";
                default: return "(资源)";
            }
        }

        (Element element, string text, Action tap) Item(string which)
        {
            if (int.TryParse(which, out var n) && n >= 1 && n <= items.Count) return items[n - 1];
            var found = items.FirstOrDefault(i => (i.text == which || i.text == "[" + which + "]") && i.tap != null);
            if (found.text == null) found = items.FirstOrDefault(i => i.text.Contains(which) && i.tap != null);
            if (found.text == null) found = items.FirstOrDefault(i => i.text.Contains(which));
            if (found.text == null) throw new ArgumentException("没有这一项: " + which);
            return found;
        }

        // Runs one typed command, lets the app settle and returns the new screen.
        public string Execute(string line)
        {
            var parts = line.Trim().Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length == 0) return Screen();
            if (items.Count == 0) Screen();
            string arg(int i) => parts.Length > i ? parts[i] : throw new ArgumentException("命令缺少参数: " + line);
            try
            {
                switch (parts[0])
                {
                    case "tap":
                    case "alert":
                        var tap = Item(arg(1)).tap ?? throw new ArgumentException("这一项不能点击");
                        Platform.Run(tap);
                        break;
                    case "type":
                        var entry = (Entry)Item(arg(1)).element;
                        // The whole text is set at once, so TextChanged is raised one time, where
                        // typing on a device changes Text with each keystroke.
                        Platform.Run(() => entry.Text = parts.Length > 2 ? parts[2] : "");
                        break;
                    case "pick":
                        var target = Item(arg(1)).element;
                        if (target is CarouselView carousel) Platform.Run(() => carousel.Position = int.Parse(arg(2)) - 1);
                        else
                        {
                            var picker = (Picker)target;
                            var index = picker.Items.IndexOf(arg(2));
                            Platform.Run(() => picker.SelectedIndex = index >= 0 ? index : int.Parse(arg(2)) - 1);
                        }
                        break;
                    case "back": Back(); break;
                    case "tab":
                        var tabs = Tabs ?? throw new ArgumentException("没有标签页");
                        var old = tabs.CurrentPage;
                        Platform.Run(() =>
                        {
                            tabs.CurrentPage = tabs.Children[int.Parse(arg(1)) - 1];
                            if (old != tabs.CurrentPage) { old.SendDisappearing(); Appear(tabs.CurrentPage); }
                        });
                        break;
                    case "go": Go((WebView)Item(arg(1)).element, arg(2)); break;
                    case "push":
                        App.Paras = new JpushModelClass { Key = arg(1), Id = arg(2) };
                        Start();
                        break;
                    case "wait": Platform.Loop(200, TimeSpan.FromSeconds(double.Parse(arg(1)))); break;
                    case "quit": Platform.QuitApplication(); return "";
                    default: throw new ArgumentException("未知命令: " + parts[0]);
                }
            }
            catch (Exception e) when (e is ArgumentException || e is InvalidCastException || e is FormatException)
            {
                Show("[命令无效] " + e.Message);
            }
            Settle();
            return Screen();
        }

        // The hardware back button: closes an alert, then the top popup, then pops the navigation stack.
        void Back()
        {
            var alert = Alert;
            if (alert != null) { Platform.Run(() => alert.SetResult(false)); return; }
            var popups = PopupNavigation.Instance.PopupStack;
            // When the main page does not handle back, only a notice is shown and the app keeps
            // running, where on Android the activity would leave the screen.
            Platform.Run(() =>
            {
                if (popups.Count > 0)
                {
                    if (!popups[popups.Count - 1].SendBackButtonPressed()) PopupNavigation.Instance.PopAsync();
                }
                else if (!App.MainPage.SendBackButtonPressed()) Show("[返回] 已在首屏，应用退到后台");
            });
        }

        // The web view loads a URL: Navigating first, which the page may cancel, then Navigated.
        void Go(WebView web, string url)
        {
            // No page is fetched here, so Navigated always reports Success for any URL unless
            // Navigating was cancelled, where a device's web view loads the page and can report a
            // failure.
            Platform.Run(() =>
            {
                var source = new UrlWebViewSource { Url = url };
                var navigating = new WebNavigatingEventArgs(WebNavigationEvent.NewPage, source, url);
                ((IWebViewController)web).SendNavigating(navigating);
                if (navigating.Cancel) return;
                webUrls.AddOrUpdate(web, url);
                ((IWebViewController)web).SendNavigated(new WebNavigatedEventArgs(WebNavigationEvent.NewPage, source, url, WebNavigationResult.Success));
            });
        }
    }
}
