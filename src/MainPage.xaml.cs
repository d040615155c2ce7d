/*
 * Main menu page where each tap handler pushes a new page onto the navigation stack. Book handlers
 * read a saved page number from Preferences under the key "last_page_" plus the database file
 * name, with 1 as the default. A value of 1 opens Versus for that file, and any other value opens
 * Page_Ayah at that page. This page only reads those keys and never writes them. The remaining
 * buttons open bookmarks or search, or open Versus on fixed files with a second argument of 2.
 */
using System;
using System.ComponentModel;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Essentials;
using SelteVio;

[assembly: XamlCompilation(XamlCompilationOptions.Compile)]
namespace SelteVio
{    
    [DesignTimeVisible(false)]
    public partial class MainPage : ContentPage
    {
        public MainPage()
        {
            // InitializeComponent builds the XAML layout and wires up the tap handlers, so it runs
            // before the navigation settings.
            InitializeComponent();
            // The navigation bar is hidden only on Android; other platforms keep it.
            if (Device.OS == TargetPlatform.Android)
                NavigationPage.SetHasNavigationBar(this, false);
            // This back button title appears on pages pushed on top of this one, not on this page.
            NavigationPage.SetBackButtonTitle(this, "الخلف");
        }        
        async void OnImageNameTapped_bookmark(object sender, EventArgs e)
        {
            // The argument 1 is passed through as is; its meaning belongs to BookmarksPages.
            await Navigation.PushAsync(new BookmarksPages(1));
        }
        async void search_Clicked(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new Search());
        }
        async void masabeeh_Tapped(object sender, EventArgs e)
        {
            string file_name = "masabeeh.db";
            // For "masabeeh.db" the key is "last_page_masabeeh.db"; a book never opened has no
            // key, so it reads as 1.
            int lastPageSeen = Preferences.Get("last_page_" + file_name, 1);
            // A stored 1 is treated like no saved position, so Page_Ayah never opens at page 1
            // from here; a stored 12 opens Page_Ayah(12, "", file_name).
            if (lastPageSeen == 1)
                await Navigation.PushAsync(new Versus(file_name, 1));
            else
                await Navigation.PushAsync(new Page_Ayah(lastPageSeen, "", file_name));
        }
        /// <summary>
        /// Same pattern as masabeeh_Tapped; only the file name, and with it the Preferences key,
        /// differs.
        /// </summary>
        async void porhan_Tapped(object sender, EventArgs e)
        {
            string file_name = "porhan.db";
            int lastPageSeen = Preferences.Get("last_page_" + file_name, 1);
            if (lastPageSeen == 1)
                await Navigation.PushAsync(new Versus(file_name, 1));
            else
                await Navigation.PushAsync(new Page_Ayah(lastPageSeen, "", file_name));
        }        
        async void ghareeb_Tapped(object sender, EventArgs e)
        {
            string file_name = "ghareeb.db";
            int lastPageSeen = Preferences.Get("last_page_" + file_name, 1);
            if (lastPageSeen == 1)
                await Navigation.PushAsync(new Versus(file_name, 1));
            else
                await Navigation.PushAsync(new Page_Ayah(lastPageSeen, "", file_name));
        }        

        async void anwar_Tapped(object sender, EventArgs e)
        {
            string file_name = "anwar_bahya.db";
            int lastPageSeen = Preferences.Get("last_page_" + file_name, 1);
            if (lastPageSeen == 1)
                await Navigation.PushAsync(new Versus(file_name, 1));
            else
                await Navigation.PushAsync(new Page_Ayah(lastPageSeen, "", file_name));
        }        

        async void mohadarat_Tapped(object sender, EventArgs e)
        {
            // Keys use the file name exactly as written, so the capital M here is part of this
            // key.
            string file_name = "Mohadarat.db";
            int lastPageSeen = Preferences.Get("last_page_" + file_name, 1);
            if (lastPageSeen == 1)
                await Navigation.PushAsync(new Versus(file_name, 1));
            else
                await Navigation.PushAsync(new Page_Ayah(lastPageSeen, "", file_name));
        }        

        async void taiseer_Tapped(object sender, EventArgs e)
        {
            string file_name = "taiseer.db";
            int lastPageSeen = Preferences.Get("last_page_" + file_name, 1);
            if (lastPageSeen == 1)
                await Navigation.PushAsync(new Versus(file_name, 1));
            else
                await Navigation.PushAsync(new Page_Ayah(lastPageSeen, "", file_name));
        }        
        async void kashaf_Tapped(object sender, EventArgs e)
        {
            string file_name = "kashaf.db";
            int lastPageSeen = Preferences.Get("last_page_" + file_name, 1);
            if (lastPageSeen == 1)
                await Navigation.PushAsync(new Versus(file_name, 1));
            else
                await Navigation.PushAsync(new Page_Ayah(lastPageSeen, "", file_name));
        }        

        async void tahzeeb_Tapped(object sender, EventArgs e)
        {
            string file_name = "tafseer_tahzeeb.db";
            int lastPageSeen = Preferences.Get("last_page_" + file_name, 1);
            if (lastPageSeen == 1)
                await Navigation.PushAsync(new Versus(file_name, 1));
            else
                await Navigation.PushAsync(new Page_Ayah(lastPageSeen, "", file_name));
        }        

        async void versus_Clicked(object sender, EventArgs e)
        {
            // Passes 2 rather than 1 and skips the saved-page lookup, so it always opens Versus.
            await Navigation.PushAsync(new Versus("QuranAdvantage.db", 2));                    
        }        

        async void eraab_Clicked(object sender, EventArgs e)
        {
            // Same as versus_Clicked, but with another file and an extra true argument.
            await Navigation.PushAsync(new Versus("eraab.db", 2, true));
        }     
    }
}
