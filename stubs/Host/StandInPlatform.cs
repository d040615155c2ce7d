// Stand-in platform: the part of Xamarin.Forms that a phone's renderer supplies (timers,
// the main thread, named sizes, the animation ticker) and the page lifecycle it drives.
// It draws nothing.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Host
{
    public class StandInPlatform : IPlatformServices
    {
        public static UiThread Ui { get; private set; }

        /// <summary>Sets up Xamarin.Forms on the stand-in platform; later calls do nothing.</summary>
        public static void Init()
        {
            if (Ui != null)
                return;
            Ui = new UiThread();
            Device.PlatformServices = new StandInPlatform();
            DependencyService.Register<ISystemResourcesProvider, SystemResources>();
        }

        /// <summary>
        /// Starts the app as a phone would: it fires Start and the first page's Appearing, and
        /// then Appearing and Disappearing when the main page changes or pages are pushed and
        /// popped.
        /// </summary>
        public static void Start(Application app)
        {
            app.PropertyChanging += (sender, e) =>
            {
                if (e.PropertyName == nameof(Application.MainPage))
                    app.MainPage?.SendDisappearing();
            };
            app.PropertyChanged += (sender, e) =>
            {
                if (e.PropertyName == nameof(Application.MainPage))
                    Show(app.MainPage);
            };
            app.PageAppearing += (sender, page) =>
            {
                if (!(page is NavigationPage))
                    Console.WriteLine(page.GetType().Name);
            };
            app.SendStart();
            Show(app.MainPage);
        }

        static void Show(Page page)
        {
            if (page is NavigationPage navigation)
            {
                navigation.Pushed += (sender, e) => Switch(navigation, navigation.Navigation.NavigationStack);
                navigation.Popped += (sender, e) => Switch(navigation, new[] { e.Page });
                navigation.PoppedToRoot += (sender, e) => Switch(navigation, ((PoppedToRootEventArgs)e).PoppedPages);
            }
            page.SendAppearing();
        }

        // A page that has not appeared ignores SendDisappearing, so only the page that was shown
        // disappears.
        static void Switch(NavigationPage navigation, IEnumerable<Page> gone)
        {
            foreach (var page in gone)
                page.SendDisappearing();
            navigation.CurrentPage.SendAppearing();
        }

        public bool IsInvokeRequired => !Ui.IsCurrent;

        public OSAppTheme RequestedTheme => OSAppTheme.Light;

        public string RuntimePlatform => Device.Android;

        public void BeginInvokeOnMainThread(Action action) => Ui.Post(_ => action(), null);

        public Ticker CreateTicker() => new UiTicker();

        public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
        {
            switch (size)
            {
                case NamedSize.Micro: return 10;
                case NamedSize.Small: return 14;
                case NamedSize.Large: return 22;
                case NamedSize.Title: return 24;
                default: return 18;
            }
        }

        public void StartTimer(TimeSpan interval, Func<bool> callback)
        {
            Timer timer = null;
            timer = new Timer(_ => Ui.Post(__ =>
            {
                if (!callback())
                    timer.Dispose();
            }, null), null, interval, interval);
        }

        public string GetHash(string input) => throw new NotSupportedException();
        public string GetMD5Hash(string input) => throw new NotSupportedException();
        public Color GetNamedColor(string name) => throw new NotSupportedException();
        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => new SizeRequest();
        public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => throw new NotSupportedException();
        public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException();
        public void OpenUriAction(Uri uri) => throw new NotSupportedException();
        public void QuitApplication() => throw new NotSupportedException();

        /// <summary>Sends the animation signals every 16 ms on the UI thread.</summary>
        class UiTicker : Ticker
        {
            Timer timer;

            protected override void EnableTimer() =>
                timer = new Timer(_ => Ui.Post(__ => SendSignals(), null), null, 0, 16);

            protected override void DisableTimer() => timer?.Dispose();
        }

        class SystemResources : ISystemResourcesProvider
        {
            public IResourceDictionary GetSystemResources() => new ResourceDictionary();
        }
    }
}
