// Stand-in for the phone's Xamarin.Forms platform (the Android head's renderers and main looper, which can't be run here):
// one main thread with a queue for BeginInvokeOnMainThread, timers and await continuations, and a 360x640 screen.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Phone
{
    public class Platform : IPlatformServices, ISystemResourcesProvider
    {
        readonly Thread mainThread = Thread.CurrentThread;
        readonly ConcurrentQueue<Action> queue = new ConcurrentQueue<Action>();
        readonly AutoResetEvent signal = new AutoResetEvent(false);
        readonly List<(DateTime due, TimeSpan interval, Func<bool> callback)> timers = new List<(DateTime, TimeSpan, Func<bool>)>();
        readonly MainContext context;
        public readonly List<string> Errors = new List<string>();

        public Platform(string runtimePlatform)
        {
            RuntimePlatform = runtimePlatform;
            context = new MainContext(this);
        }

        public string RuntimePlatform { get; }
        public bool IsInvokeRequired => Thread.CurrentThread != mainThread;
        /// <summary>
        /// Always Light in this stub, while Xamarin.Forms on Android reports the device's dark or
        /// light mode.
        /// </summary>
        public OSAppTheme RequestedTheme => OSAppTheme.Light;

        /// <summary>
        /// Queued actions run only while Loop or Until is pumping on the calling thread, whereas
        /// the Android main looper runs them by itself.
        /// </summary>
        public void BeginInvokeOnMainThread(Action action)
        {
            queue.Enqueue(action);
            signal.Set();
        }

        /// <summary>
        /// A timer fires only when Loop or Until finds it due, so it can run late. The Android
        /// platform posts to the main looper's handler, which runs on its own.
        /// </summary>
        public void StartTimer(TimeSpan interval, Func<bool> callback)
        {
            lock (timers) timers.Add((DateTime.UtcNow + interval, interval, callback));
            signal.Set();
        }

        // Runs one queued action or due timer on the main thread; false when there was none.
        bool RunOne()
        {
            Action action = null;
            if (!queue.TryDequeue(out action))
                lock (timers)
                {
                    var i = timers.FindIndex(t => t.due <= DateTime.UtcNow);
                    if (i >= 0)
                    {
                        var timer = timers[i];
                        timers.RemoveAt(i);
                        action = () =>
                        {
                            if (timer.callback()) lock (timers) timers.Add((DateTime.UtcNow + timer.interval, timer.interval, timer.callback));
                        };
                    }
                }
            if (action == null) return false;
            Run(action);
            return true;
        }

        // Runs an action as the main thread does: with its synchronization context, errors shown instead of ending the app.
        public void Run(Action action)
        {
            var previous = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(context);
            try { action(); }
            catch (Exception e)
            {
                Errors.Add(e.ToString());
                Console.WriteLine("[异常] " + e.GetType().Name + ": " + e.Message);
            }
            finally { SynchronizationContext.SetSynchronizationContext(previous); }
        }

        // Async handlers started on the main thread and not yet finished (their awaited work runs elsewhere).
        int running;
        // True while the app waits for the person (an open alert), not for its own work.
        public Func<bool> WaitsForUser = () => false;

        // Keeps the main loop running until nothing has run for quietMs and no handler is still working
        // (at most 5 s more), or for the whole span given.
        public void Loop(int quietMs, TimeSpan? span = null)
        {
            var end = DateTime.UtcNow + (span ?? TimeSpan.Zero);
            var quietSince = DateTime.UtcNow;
            while (true)
            {
                if (RunOne()) { quietSince = DateTime.UtcNow; continue; }
                var now = DateTime.UtcNow;
                var working = Volatile.Read(ref running) > 0 && !WaitsForUser() && now < end + TimeSpan.FromSeconds(5);
                if (now >= end && (now - quietSince).TotalMilliseconds >= quietMs && !working) return;
                signal.WaitOne(10);
            }
        }

        public bool Until(Func<bool> condition, TimeSpan timeout)
        {
            var end = DateTime.UtcNow + timeout;
            while (DateTime.UtcNow < end)
            {
                if (condition()) return true;
                if (!RunOne()) signal.WaitOne(10);
            }
            return condition();
        }

        class MainContext : SynchronizationContext
        {
            readonly Platform platform;
            public MainContext(Platform platform) { this.platform = platform; }
            public override void Post(SendOrPostCallback d, object state) => platform.BeginInvokeOnMainThread(() => d(state));
            public override void Send(SendOrPostCallback d, object state) => platform.Run(() => d(state));
            public override void OperationStarted() => Interlocked.Increment(ref platform.running);
            public override void OperationCompleted() => Interlocked.Decrement(ref platform.running);
        }

        class MainTicker : Ticker
        {
            readonly Platform platform;
            bool enabled;
            public MainTicker(Platform platform) { this.platform = platform; }
            protected override void EnableTimer()
            {
                enabled = true;
                platform.StartTimer(TimeSpan.FromMilliseconds(16), () => { SendSignals(); return enabled; });
            }
            protected override void DisableTimer() => enabled = false;
        }

        public Ticker CreateTicker() => new MainTicker(this);

        public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

        public string GetHash(string input) => GetMD5Hash(input);

        public string GetMD5Hash(string input)
        {
            using (var md5 = MD5.Create())
                return BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes(input))).Replace("-", "").ToLowerInvariant();
        }

        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
        {
            switch (size)
            {
                case NamedSize.Micro: return 10;
                case NamedSize.Small: case NamedSize.Caption: return 12;
                case NamedSize.Medium: return 16;
                case NamedSize.Large: return 20;
                case NamedSize.Title: case NamedSize.Header: return 24;
                case NamedSize.Subtitle: return 18;
                default: return 14;
            }
        }

        public Color GetNamedColor(string name) => Color.Default;

        // Views are measured from their text: one line of 8 units a character, wrapped to the width given.
        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint)
        {
            var text = (view as Label)?.Text ?? (view as Button)?.Text ?? "";
            var width = Math.Max(20, text.Length * 8);
            var lines = double.IsInfinity(widthConstraint) || width <= widthConstraint ? 1 : Math.Ceiling(width / widthConstraint);
            return new SizeRequest(new Size(Math.Min(width, widthConstraint), 20 * lines));
        }

        // Images are not downloaded: the phone shows image sources as text.
        public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => throw new NotSupportedException();

        public IIsolatedStorageFile GetUserStoreForApplication() => new Store();

        // The app's private storage (the image cache keeps its files here).
        class Store : IIsolatedStorageFile
        {
            readonly string root = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), ".store");
            string Full(string path) => Path.Combine(root, path);
            public Task CreateDirectoryAsync(string path) => Task.FromResult(Directory.CreateDirectory(Full(path)));
            public Task<bool> GetDirectoryExistsAsync(string path) => Task.FromResult(Directory.Exists(Full(path)));
            public Task<bool> GetFileExistsAsync(string path) => Task.FromResult(File.Exists(Full(path)));
            public Task<DateTimeOffset> GetLastWriteTimeAsync(string path) => Task.FromResult(new DateTimeOffset(File.GetLastWriteTimeUtc(Full(path))));
            public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access) => OpenFileAsync(path, mode, access, FileShare.Read);
            public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access, FileShare share) => Task.FromResult<Stream>(new FileStream(Full(path), mode, access, share));
        }

        /// <summary>
        /// Only writes the URI to the console, whereas Xamarin.Forms on Android starts an activity
        /// to view it.
        /// </summary>
        public void OpenUriAction(Uri uri) => Console.WriteLine("[浏览器] " + uri);

        public void QuitApplication() => Quit = true;

        public bool Quit;

        /// <summary>
        /// Always an empty dictionary, whereas the Android platform's provider fills it with the
        /// Device.Styles text styles such as TitleStyle and BodyStyle.
        /// </summary>
        public IResourceDictionary GetSystemResources() => new ResourceDictionary();
    }

    class PhoneInfo : DeviceInfo
    {
        public override Size PixelScreenSize => new Size(Phone.Width, Phone.Height);
        public override Size ScaledScreenSize => PixelScreenSize;
        public override double ScalingFactor => 1;
    }
}
