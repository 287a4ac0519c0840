// Stand-in for the phone's platform: the part of Xamarin.Forms' platform services that the app's
// pages reach, without a renderer. Members that nothing reaches throw NotSupportedException.
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Quavetia.Host
{
    public class PlatformServices : IPlatformServices, ISystemResourcesProvider
    {
        /// <summary>
        /// Held by whoever runs on the stand-in UI thread: the screen while it handles a typed line,
        /// each action passed to BeginInvokeOnMainThread, and what an await there goes on with.
        /// </summary>
        static readonly object UiThread = new object();

        public bool IsInvokeRequired => !Monitor.IsEntered(UiThread);

        /// <summary>
        /// Runs the action on the stand-in UI thread, where an await comes back to it as it would
        /// on a phone's UI thread.
        /// </summary>
        public static void RunOnUiThread(Action action)
        {
            lock (UiThread)
            {
                var previous = SynchronizationContext.Current;
                SynchronizationContext.SetSynchronizationContext(new UiContext());
                try
                {
                    action();
                }
                finally
                {
                    SynchronizationContext.SetSynchronizationContext(previous);
                }
            }
        }

        class UiContext : SynchronizationContext
        {
            public override void Post(SendOrPostCallback callback, object state) => RunOnUiThread(() => callback(state));
        }

        public string RuntimePlatform => "Quavetia.Host";

        public void BeginInvokeOnMainThread(Action action) => RunOnUiThread(action);

        public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
        {
            switch (size)
            {
                case NamedSize.Micro: return 10;
                case NamedSize.Small:
                case NamedSize.Caption: return 12;
                case NamedSize.Medium: return 17;
                case NamedSize.Body: return 16;
                case NamedSize.Subtitle: return 20;
                case NamedSize.Large: return 22;
                case NamedSize.Title: return 28;
                default: return 14;
            }
        }

        // The phone would open the store page in its browser; here the address is printed.
        public void OpenUriAction(Uri uri) => Console.WriteLine($"(opens {uri})");

        public IResourceDictionary GetSystemResources() => new ResourceDictionary();

        public OSAppTheme RequestedTheme => OSAppTheme.Unspecified;
        public Ticker CreateTicker() => throw new NotSupportedException();
        public string GetHash(string input) => throw new NotSupportedException();
        public string GetMD5Hash(string input) => throw new NotSupportedException();
        public Color GetNamedColor(string name) => throw new NotSupportedException();
        public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => throw new NotSupportedException();
        public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException();
        public void StartTimer(TimeSpan interval, Func<bool> callback) => throw new NotSupportedException();
        public void QuitApplication() => throw new NotSupportedException();
        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => throw new NotSupportedException();
    }
}
