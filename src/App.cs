using Xamarin.Forms;

namespace SelteVio
{
    /// <summary>
    /// The application: it opens on the splash screen, which then hands over to MainPage.
    /// </summary>
    public class App : Application
    {
        public App()
        {
            MainPage = new NavigationPage(new Splash());
        }
    }
}
