/*
 * Shows the logo as a splash screen without a navigation bar. On appearing, the logo fades in over
 * 7000 ms and then slides left by the display width over 500 ms. Replacing MainPage then drops the
 * splash from the navigation stack, so back cannot return to it.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Forms.Xaml;
using Xamarin.Forms;
using Xamarin.Essentials;
using SelteVio.database;

namespace SelteVio
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Splash : ContentPage
    {
        public Splash()
        {
            InitializeComponent();
            NavigationPage.SetHasNavigationBar(this, false);
        }
        protected async override void OnAppearing()
        {
            base.OnAppearing();
            imgLogo.Opacity = 0;
            await Task.WhenAny(imgLogo.FadeTo(1, 7000));
            await Task.WhenAny(imgLogo.TranslateTo(-DeviceDisplay.MainDisplayInfo.Width, 0, 500));
            Application.Current.MainPage = new NavigationPage(new MainPage());
        }
    }
}
