/*
 * Shows search results for a term and opens a verse page when a result is tapped. The constructor
 * first picks a header title from the database file name. It then fills the list with a search of
 * that book database. When the search text is non-empty, the search type may replace that source:
 * 1 searches verses and 3 searches roots in Quran.db, while 2 runs the book search again. Tapping
 * an item passes its id, the search text and the original database name to Page_Ayah.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SelteVio
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class List_Search : ContentPage
    {
        /// <summary>
        /// For types 1 and 3 this is reassigned to a Quran.db helper, so after the constructor it
        /// may no longer point at dbname.
        /// </summary>
        database.tafseer_db tafseer_DB;
        string dbname;
        string book_name;
        int type_search = 1;
        string text_search = "";
        /// <summary>
        /// Any typesearch other than 1, 2 or 3 keeps the results of the book search made below.
        /// </summary>
        public List_Search(string dbName,string txtsearch,int typesearch)
        {
            text_search = txtsearch;
            dbname = dbName;
            type_search = typesearch;
            // This must run before header and list_search are used, because it creates those named
            // elements from the XAML.
            InitializeComponent();
            tafseer_DB = new database.tafseer_db(dbName);
            NavigationPage.SetBackButtonTitle(this, "الخلف");
            // Each book has a plain and a "_b" file name that map to the same title. A name that
            // matches neither leaves book_name null, and concatenating null adds nothing, so the
            // header shows only its prefix.
            if (dbname == "masabeeh.db" || dbname == "masabeeh_b.db")
            {
                book_name = "المصابيح";
            }
            else if (dbname == "ghareeb.db" || dbname == "ghareeb_b.db")
            {
                book_name = "غريب القرآن";
            }
            else if (dbname == "porhan.db" || dbname == "porhan_b.db")
            {
                 book_name = "البرهان";
            }
            else if (dbname == "anwar_bahya.db" || dbname == "anwar_bahya_b.db")
            {
                 book_name = "الأنوار البهية";
            }
            else if (dbname == "taiseer.db" || dbname == "taiseer_b.db")
            {
                 book_name = "التيسير";
            }
            else if (dbname == "Mohadarat.db" || dbname == "Mohadarat_b.db")
            {
                book_name = "محاضرات رمضانية";
            }
            else if (dbname == "tafseer_tahzeeb.db" || dbname == "tahzeeb_b.db")
            {
                book_name = "التهذيب";
            }
            else if (dbname == "kashaf.db" || dbname == "kashaf_b.db")
            {
                book_name = "الكشاف";
            }

            header.Text = "نتائج البحث في "+book_name;

            if (typesearch == 2)
            {
                list_search.ItemsSource = tafseer_DB.GetSearchTafseer(text_search);
            }
            else
            {
                list_search.ItemsSource = tafseer_DB.GetSearchTafseer(text_search);
            }
            list_search.SeparatorColor = Color.Black;



            // With null or empty text, the book search results set above stay in the list. Each
            // branch below replaces them and then returns.
            if (!string.IsNullOrEmpty(txtsearch))
            {
                if (type_search == 1)
                {
                    tafseer_DB = new database.tafseer_db("Quran.db");
                    list_search.ItemsSource = tafseer_DB.GetSearchAyaList(txtsearch);
                    list_search.SeparatorColor = Color.Black;
                    return;
                }

                if (type_search == 2)
                {
                    tafseer_DB = new database.tafseer_db(dbname);
                    list_search.ItemsSource = tafseer_DB.GetSearchTafseer(text_search);
                    list_search.SeparatorColor = Color.Black;
                    return;
                }
                if (type_search == 3)
                {
                    tafseer_DB = new database.tafseer_db("Quran.db");
                    list_search.ItemsSource = tafseer_DB.GetSearchRoot(txtsearch);
                    list_search.SeparatorColor = Color.Black;
                    return;
                }
            }
        }

        async void list_search_ItemSelected(object sender, ItemTappedEventArgs e)
        {
            var selectedItem = e.Item;
            // The cast follows the item type set above: types 1 and 3 with a search text yield
            // soraAyalist; the book search, run for every other case, yields tafseer rows.
            if (selectedItem is database.soraAyalist)
            {
                var verse = (database.soraAyalist)selectedItem;
               // The original dbname is passed on even for verse results that were found in
               // Quran.db.
               await  Navigation.PushAsync(new Page_Ayah(verse._id, text_search, dbname));

            }
            else
            {
                var passage = (database.tafseer)selectedItem;
                await Navigation.PushAsync(new Page_Ayah(passage._id, text_search, dbname));
            }
        }
    }
}
