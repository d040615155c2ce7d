/*
 * Lists the ayat of one sura and opens a detail page for a tapped ayah. The constructor loads the
 * rows from Quran.db, and the tap handler pushes Page_Ayah with either eraab.db or the stored
 * database name.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SelteVio.database;
using SQLite;
using SelteVio.ViewModels;

namespace SelteVio
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ListAyat : ContentPage
    {
        tafseer_db ayat_sora_list;
        SneakersViewModel sura;
        bool _eraab;
        string db_name;

        public ListAyat (int index, bool eraab, string dbname)
        {
            InitializeComponent ();
            _eraab = eraab;
            db_name = dbname;

            NavigationPage.SetBackButtonTitle(this, "الخلف");

            // Only Android hides the navigation bar.
            if (Device.OS == TargetPlatform.Android)
            {
                NavigationPage.SetHasNavigationBar(this, false);
            }
           
            // The list always comes from Quran.db. db_name is only used once an item is tapped.
            ayat_sora_list = new tafseer_db("Quran.db");
            itemlist.ItemsSource =  ayat_sora_list.GetAllAyaOfSora(index.ToString());
            itemlist.HasUnevenRows = true;

            sura = new SneakersViewModel();
            header.Text = "سورة " + sura.current_sura[index];
            // For index 1 or 9 the basmalah label is emptied. Other indices keep its markup text.
            if (index == 1 || index == 9)
            {
                basmalah.Text = "";
            }
        }

        async void itemlistAya_ItemSelected(object sender, ItemTappedEventArgs e)
        {

            soraAyalist selected_item = (soraAyalist)e.Item;
            // When eraab is set, db_name is ignored.
            if (_eraab)
            {
                await Navigation.PushAsync(new Page_Ayah(selected_item._id, "", "eraab.db"));
            }
            else
            {
                await Navigation.PushAsync(new Page_Ayah(selected_item._id, "", db_name));
            }

        }
        
    }

}
