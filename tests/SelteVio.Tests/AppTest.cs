using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Host;
using Xamarin.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SelteVio.Tests
{
    /// <summary>
    /// Runs each test on the stand-in platform's UI thread, with a fresh local application data
    /// folder (so fresh databases and preferences), and taps the screens as a user does.
    /// </summary>
    public abstract class AppTest : IDisposable
    {
        protected App app;
        readonly string folder = Path.Combine(Path.GetTempPath(), "seltevio-tests", Guid.NewGuid().ToString());

        protected AppTest()
        {
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", folder);
            StandInPlatform.Init();
        }

        public void Dispose()
        {
            if (Directory.Exists(folder))
                Directory.Delete(folder, true);
        }

        protected static Task OnUi(Func<Task> test) => StandInPlatform.Ui.Run(test);

        /// <summary>Starts the app at its main menu, as Splash leaves it.</summary>
        protected void StartAtMainPage()
        {
            app = new App();
            app.MainPage = new NavigationPage(new MainPage());
            StandInPlatform.Start(app);
        }

        protected Xamarin.Forms.Page Current => ((NavigationPage)app.MainPage).CurrentPage;

        protected static T Find<T>(Xamarin.Forms.Page page, string name) where T : Element => page.FindByName<T>(name);

        protected static string Text(Xamarin.Forms.Page page, string name) => Find<Label>(page, name).Text;

        protected static async Task Tap(View view)
        {
            view.GestureRecognizers.OfType<TapGestureRecognizer>().First().SendTapped(view);
            await Settle();
        }

        protected Task Tap(string name) => Tap(Find<View>(Current, name));

        protected async Task Click(string name)
        {
            ((IButtonController)Find<VisualElement>(Current, name)).SendClicked();
            await Settle();
        }

        protected async Task TapRow(string list, int index)
        {
            Find<ListView>(Current, list).NotifyRowTapped(index, null);
            await Settle();
        }

        protected async Task Back()
        {
            await Current.Navigation.PopAsync();
            await Settle();
        }

        /// <summary>Lets the work that a handler posted to the UI thread run.</summary>
        protected static async Task Settle()
        {
            for (int i = 0; i < 10; i++)
                await Task.Yield();
        }
    }
}
