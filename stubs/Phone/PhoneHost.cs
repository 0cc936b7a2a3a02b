// Stand-in for the phone that hosts the app: it starts App, shows the current page as text,
// numbering each visible element, and passes the user's taps and typing to it. It also does the
// renderers' part that the app waits for: answering alerts and finishing scrolls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using ZoomInsta.Code;
using ZoomInsta.CustomRenderer;
using ZoomInsta.Services;

namespace Phone
{
    public class PhoneHost
    {
        static readonly object alertSubscriber = new object();

        readonly MainThreadContext main = new MainThreadContext();
        readonly ClipService clip = new ClipService();
        readonly PhotoViewer viewer = new PhotoViewer();
        readonly List<Element> items = new List<Element>();
        readonly HashSet<ScrollView> scrollViews = new HashSet<ScrollView>();

        public Application App { get; }

        static PhoneHost()
        {
            MessagingCenter.Subscribe<Page, AlertArguments>(alertSubscriber, Page.AlertSignalName, (page, alert) =>
            {
                Console.WriteLine($"ALERT {alert.Title}: {alert.Message}");
                // Every alert is answered true at once, as if the user chose its accept button,
                // where a device waits for the user to pick.
                alert.SetResult(true);
            });
        }

        /// <param name="storage">The folder that stands for the phone's storage.</param>
        public PhoneHost(string storage)
        {
            SynchronizationContext.SetSynchronizationContext(main);
            Device.PlatformServices = new PlatformServices(main);
            DependencyService.RegisterSingleton<ISystemResourcesProvider>(new SystemResources());
            DependencyService.RegisterSingleton<IClipService>(clip);
            DependencyService.RegisterSingleton<IMessage>(new Message());
            DependencyService.RegisterSingleton<SavePhotoService>(new SaveService(storage));
            DependencyService.RegisterSingleton<IPhotoBrowser>(viewer);
            DependencyService.RegisterSingleton<IAdInterstitial>(new AdInterstitial());
            App = new ZoomInsta.App();
            Show();
        }

        /// <summary>Runs one command, waits until the app is idle and shows the page.</summary>
        public void Run(string command)
        {
            SynchronizationContext.SetSynchronizationContext(main);
            var parts = command.Trim().Split(' ', 3);
            int.TryParse(parts.ElementAtOrDefault(1), out int n);
            Element item = n >= 1 && n <= items.Count ? items[n - 1] : null;
            switch (parts[0])
            {
                case "type" when item is InputView input:
                    input.Text = parts.ElementAtOrDefault(2) ?? "";
                    break;
                case "tap" when item != null:
                    Tap(item);
                    break;
                case "back":
                    var navigation = (NavigationPage)App.MainPage;
                    if (navigation.StackDepth > 1)
                        navigation.PopAsync();
                    break;
                case "clip":
                    clip.Text = command.Trim().Length > 5 ? command.Trim().Substring(5) : "";
                    break;
                case "close" when viewer.Shown != null:
                    viewer.Shown.ActionButtonPressed(viewer.Shown.StartIndex);
                    break;
                case "close":
                    Console.WriteLine("no photo viewer is open");
                    break;
                default:
                    Console.WriteLine("commands: type N text, tap N, back, clip text, close, quit");
                    break;
            }
            Show();
        }

        void Tap(Element item)
        {
            if (item is Page tab && item.Parent is TabbedPage tabs)
                tabs.CurrentPage = tab;
            else if (item is Button button && button.IsEnabled)
                button.SendClicked();
            else if (item is View view)
                foreach (var tap in view.GestureRecognizers.OfType<TapGestureRecognizer>().ToList())
                    tap.SendTapped(view);
        }

        void Show()
        {
            if (!main.RunUntilIdle(TimeSpan.FromSeconds(60)))
                Console.WriteLine("(the app is still busy)");
            items.Clear();
            var navigation = (NavigationPage)App.MainPage;
            // This is set by hand here, where on a device the platform renderer sets it when it
            // shows the page.
            navigation.IsPlatformEnabled = true;
            Page page = navigation.CurrentPage;
            page.IsPlatformEnabled = true;
            var names = new Dictionary<Element, string>();
            foreach (var field in page.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                if (field.GetValue(page) is Element element)
                    names[element] = field.Name;

            Console.WriteLine($"== {page.GetType().Name} ==");
            if (page is TabbedPage tabs)
            {
                foreach (var child in tabs.Children)
                {
                    child.IsPlatformEnabled = true;
                    Print(child, $"Tab \"{child.Title}\"{(child == tabs.CurrentPage ? " current" : "")} (tap)");
                }
                page = tabs.CurrentPage;
            }
            Walk(page, names);
        }

        void Walk(Element element, Dictionary<Element, string> names)
        {
            if (element is VisualElement visual && !visual.IsVisible)
                return;
            if (element is ScrollView scroll && scrollViews.Add(scroll))
                scroll.ScrollToRequested += (s, e) => main.Post(_ => ((IScrollViewController)scroll).SendScrollFinished(), null);

            string name = names.TryGetValue(element, out var n) ? " " + n : "";
            string kind = element.GetType().Name + name;
            bool tappable = element is View view && view.GestureRecognizers.OfType<TapGestureRecognizer>().Any();
            string tap = tappable ? " (tap)" : "";
            switch (element)
            {
                case Label label:
                    Print(label, $"{kind} \"{label.Text}\"");
                    break;
                case Button button:
                    Print(button, $"{kind} \"{button.Text}\"{(button.IsEnabled ? " (tap)" : " (disabled)")}");
                    break;
                case Entry entry:
                    Print(entry, $"{kind} \"{entry.Text}\" placeholder \"{entry.Placeholder}\"");
                    break;
                case Image image:
                    Print(image, $"{kind} {Source(image.Source)}{tap}");
                    break;
                case ActivityIndicator indicator when indicator.IsRunning:
                    Print(indicator, $"{kind} running");
                    break;
                case WebView web:
                    Print(web, $"{kind} {(web.Source as UrlWebViewSource)?.Url}");
                    break;
                case AdBanner banner:
                    Print(banner, $"{kind} {banner.Size} ad");
                    break;
                case View other when tappable:
                    Print(other, kind + tap);
                    break;
            }
            foreach (var child in ((IElementController)element).LogicalChildren)
                Walk(child, names);
        }

        void Print(Element element, string text)
        {
            items.Add(element);
            Console.WriteLine($"[{items.Count}] {text}");
        }

        static string Source(ImageSource source) => source switch
        {
            UriImageSource uri => uri.Uri?.ToString(),
            FileImageSource file => file.File,
            _ => "(none)"
        };

        /// <summary>
        /// Settings: ZOOMINSTA_SITE, the site's address (default the one in the app), and
        /// PHONE_STORAGE, the folder that stands for the phone's storage (default the current one).
        /// Commands come one a line from standard input, until its end or quit.
        /// </summary>
        public static void Main(string[] args)
        {
            ApiConnection.BaseAddress = Environment.GetEnvironmentVariable("ZOOMINSTA_SITE") ?? ApiConnection.BaseAddress;
            var phone = new PhoneHost(Environment.GetEnvironmentVariable("PHONE_STORAGE") ?? Directory.GetCurrentDirectory());
            string line;
            while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
            {
                Console.WriteLine($"> {line}");
                phone.Run(line);
            }
        }
    }
}
