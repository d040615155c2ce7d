/*
 * Lists the bookmarks of the given type from Quran.db and opens the tapped one. The constructor
 * fills the list once, and the tap handler pushes Page_Ayah with that bookmark's _id and book_db.
 */
using System;
using Xamarin.Forms;
using SelteVio.database;
using Xamarin.Forms.Xaml;

namespace SelteVio
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BookmarksPages : ContentPage
    {
        private tafseer_db tafseer_Db;
        public BookmarksPages(int typebookmark)
        {
            InitializeComponent();
            // The navigation bar is hidden on Android only, while the back-button title below is
            // set on every platform.
            if (Device.OS == TargetPlatform.Android)
            {
                NavigationPage.SetHasNavigationBar(this, false);
            }
            NavigationPage.SetBackButtonTitle(this, "الخلف");

            tafseer_Db = new tafseer_db("Quran.db");
            listbookmarks.ItemsSource = tafseer_Db.GetBookmarks(typebookmark);
            listbookmarks.SeparatorColor = Color.Black;
        }


        async void listbookmarks_ItemSelected(object sender, ItemTappedEventArgs e)
        {
            bookmarks bookmark = (bookmarks)e.Item;
            await Navigation.PushAsync(new Page_Ayah(bookmark._id,"",bookmark.book_db));
        }
    }
}
