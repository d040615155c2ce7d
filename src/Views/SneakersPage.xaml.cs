/*
 * Shows a menu page whose tappable images each push another page onto the navigation stack. The
 * constructor builds the XAML layout and sets each image's source, and each tap handler awaits a
 * single PushAsync. The bookmark handler reopens the page number saved under the "last_page"
 * preference.
 */
using System;
using SelteVio.Models;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SelteVio.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SneakersPage : ContentPage
    {
       
        public SneakersPage()
        {
            // Must run first, because it creates the named image elements that the following lines
            // assign; before it they are null.
            InitializeComponent();
            // Sets the back-button text that pages pushed from here display.
            NavigationPage.SetBackButtonTitle(this, "الخلف");
            search.Source = "search.png";
            versus.Source = "versus.png";
            bookmarks.Source = "bookmarks.png";
            about_book.Source = "about_book.png";
            bookmark.Source = "bookmark.png";


        }
        async void OnImageNameTapped_Search(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new Search());
        }
        async void OnImageNameTapped_Versus(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new Versus("", 1,false));
        }
        async void OnImageNameTapped_About_book(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new About_book(false));
        }
        async void OnImageNameTapped_Bookmarks(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new BookmarksPages(2));
        }
        async void OnImageNameTapped_bookmark(object sender, EventArgs e)
        {
            // Falls back to 1 when no page number has been stored yet.
            var last_page = Preferences.Get("last_page", 1);
            await Navigation.PushAsync(new Page(last_page,"",""));
        }
        /// <summary>
        /// Opens the same Search page as the search image handler, so two different taps lead to
        /// one destination.
        /// </summary>
        async void TapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new Search());
        }

    }
}
