// Stand-in for the phone: the parts of Android and of Xamarin.Forms' Android platform that the
// app needs to run in a console. The main thread's SynchronizationContext, Xamarin.Forms'
// platform services and the system resources.
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Phone
{
    /// <summary>
    /// The main thread's queue. It counts the app's async void handlers, so the phone knows when
    /// the app is idle.
    /// </summary>
    public class MainThreadContext : SynchronizationContext
    {
        readonly BlockingCollection<(SendOrPostCallback, object)> queue = new BlockingCollection<(SendOrPostCallback, object)>();
        int operations;

        public bool IsCurrent => Current == this;

        public override void Post(SendOrPostCallback d, object state) => queue.Add((d, state));

        public override void Send(SendOrPostCallback d, object state)
        {
            if (IsCurrent)
                d(state);
            else
                using (var done = new ManualResetEventSlim())
                {
                    Post(s => { d(s); done.Set(); }, state);
                    done.Wait();
                }
        }

        public override void OperationStarted() => Interlocked.Increment(ref operations);
        public override void OperationCompleted() => Interlocked.Decrement(ref operations);

        /// <summary>Runs what is posted until every handler has finished and nothing is queued.</summary>
        public bool RunUntilIdle(TimeSpan limit)
        {
            SetSynchronizationContext(this);
            var end = DateTime.UtcNow + limit;
            while (DateTime.UtcNow < end)
            {
                if (queue.TryTake(out var item, Volatile.Read(ref operations) > 0 ? 50 : 0))
                {
                    try { item.Item1(item.Item2); }
                    catch (Exception ex) { Console.WriteLine($"CRASH {ex}"); }
                }
                else if (Volatile.Read(ref operations) == 0)
                    return true;
            }
            return false;
        }
    }

    class PlatformServices : IPlatformServices
    {
        /// <summary>The phone's one HTTP client, which its services share.</summary>
        internal static readonly HttpClient Http = new HttpClient();
        readonly MainThreadContext main;

        public PlatformServices(MainThreadContext main) { this.main = main; }

        public bool IsInvokeRequired => !main.IsCurrent;
        public string RuntimePlatform => Device.Android;
        /// <summary>
        /// This stub always gives Light, whereas Xamarin.Forms on Android reads the system's
        /// night-mode setting.
        /// </summary>
        public OSAppTheme RequestedTheme => OSAppTheme.Light;

        public void BeginInvokeOnMainThread(Action action) => main.Post(_ => action(), null);
        public Ticker CreateTicker() => new PhoneTicker(main);
        public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();
        public string GetHash(string input) => string.Concat(MD5.HashData(Encoding.UTF8.GetBytes(input)).Select(b => b.ToString("x2")));
        public string GetMD5Hash(string input) => GetHash(input);
        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) =>
            size switch { NamedSize.Micro => 10, NamedSize.Small => 12, NamedSize.Large => 22, _ => 16 };
        public Color GetNamedColor(string name) => Color.Default;
        public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => Http.GetStreamAsync(uri, cancellationToken);
        public IIsolatedStorageFile GetUserStoreForApplication() => new AppStorage();
        /// <summary>
        /// Only prints the address, where the Android platform starts an activity to view it.
        /// </summary>
        public void OpenUriAction(Uri uri) => Console.WriteLine($"OPEN {uri}");
        public void QuitApplication() { }
        /// <summary>
        /// Measures nothing: the size is the view's requested width and height, with the unset -1
        /// raised to 0. Android instead measures the native view against the constraints.
        /// </summary>
        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) =>
            new SizeRequest(new Size(Math.Max(view.WidthRequest, 0), Math.Max(view.HeightRequest, 0)));

        public void StartTimer(TimeSpan interval, Func<bool> callback)
        {
            Timer timer = null;
            timer = new Timer(_ => main.Post(__ =>
            {
                if (!callback())
                    timer.Dispose();
            }, null), null, interval, interval);
        }
    }

    class PhoneTicker : Ticker
    {
        readonly MainThreadContext main;
        Timer timer;

        public PhoneTicker(MainThreadContext main) { this.main = main; }

        protected override void EnableTimer() =>
            timer = new Timer(_ => main.Post(__ => SendSignals(), null), null, 16, 16);

        protected override void DisableTimer() => timer?.Dispose();
    }

    /// <summary>The app's private storage, a folder under the system's temporary one.</summary>
    class AppStorage : IIsolatedStorageFile
    {
        static readonly string root = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "phone-app-storage")).FullName;

        static string Full(string path) => Path.Combine(root, path);
        public Task CreateDirectoryAsync(string path) => Task.FromResult(Directory.CreateDirectory(Full(path)));
        public Task<bool> GetDirectoryExistsAsync(string path) => Task.FromResult(Directory.Exists(Full(path)));
        public Task<bool> GetFileExistsAsync(string path) => Task.FromResult(File.Exists(Full(path)));
        public Task<DateTimeOffset> GetLastWriteTimeAsync(string path) => Task.FromResult(new DateTimeOffset(File.GetLastWriteTimeUtc(Full(path))));
        public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access) => OpenFileAsync(path, mode, access, FileShare.Read);
        public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access, FileShare share) =>
            Task.FromResult<Stream>(new FileStream(Full(path), mode, access, share));
    }

    class SystemResources : ISystemResourcesProvider
    {
        /// <summary>
        /// Gives an empty dictionary, so none of the Device.Styles keys that Android's provider
        /// fills are defined.
        /// </summary>
        public IResourceDictionary GetSystemResources() => new ResourceDictionary();
    }
}
