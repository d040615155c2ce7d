using System;
using System.Collections.Generic;
using SelteVio.database;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SelteVio
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Versus : ContentPage
    {
        /// <summary>
        /// Opened on "Quran.db" whichever branch the constructor takes, and kept so the sora list
        /// it returns stays bound to itemlist.
        /// </summary>
        tafseer_db sora_list;
        string db_Name;
        int index;

        int typeVersus;
        bool _eraab;
        public Versus(string db_name, int type_versus,bool eraab = false)
        {
            InitializeComponent();
            db_Name = db_name;
            typeVersus = type_versus;
            _eraab = eraab;
          NavigationPage.SetBackButtonTitle(this, "الخلف");
         
            if (Device.OS == TargetPlatform.Android)
                NavigationPage.SetHasNavigationBar(this, false);

            // Both branches open the same database and bind the same sora list, so type_versus
            // only matters later in the tap handler.
            if (typeVersus == 1)
            {
                 sora_list = new tafseer_db("Quran.db");

                itemlist.ItemsSource = sora_list.GetAllSoras();
            }
            else
            {
                sora_list = new tafseer_db("Quran.db");

             itemlist.ItemsSource = sora_list.GetAllSoras();
            }
        }


        protected async void itemlist_ItemSelected(object sender, ItemTappedEventArgs e)
        {
            if (typeVersus == 1)
            {

                // IndexOf gives the tapped sora's zero-based position. The cast requires
                // ItemsSource to be a List<soras>. Adding one makes it one-based: the third row
                // (index 2) opens ListAyat with 3.
                index = ((List<soras>)itemlist.ItemsSource).IndexOf((e.Item as soras));

                await Navigation.PushAsync(new ListAyat(index + 1, _eraab, db_Name));

            }
            else 
            {
                // Same position arithmetic as the other branch, kept in a local instead of the
                // index field.
                int page = ((List<soras>)itemlist.ItemsSource).IndexOf((e.Item as soras));

                await Navigation.PushAsync(new ListAyat(page + 1, _eraab, db_Name));
            }
        }
    }
}
