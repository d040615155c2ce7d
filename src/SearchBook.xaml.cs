/*
 * Searches one book's database, named by the file name passed in, as the user types, lists the
 * matching passages with a count of results, and opens the tapped passage in Page_Ayah. The
 * constructor picks the title shown in the count label from the file name. Each text change
 * queries the database again and rebinds the list. A tap passes on the passage id, the last
 * non-empty search term and the same file name.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.Collections.Generic;
using Plugin.Share;
using Plugin.Share.Abstractions;

namespace SelteVio
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SearchBook : ContentPage
    {
        database.tafseer_db tafseer_DB;
        string text_search = "";
        string dbname;
        string book_name;
        public SearchBook(string dbName)
        {
            InitializeComponent();
            dbname = dbName;

            // The initial SearchBar value; each search below replaces it with its term, which is
            // what gets passed to Page_Ayah.
            text_search = txtSearch.Text;
            NavigationPage.SetBackButtonTitle(this, "الخلف"); 
            // Each title covers two file names, a plain one and a "_b" one. Any other name leaves
            // book_name null, so the count label shows no title.
            if (dbname == "masabeeh.db" || dbname=="masabeeh_b.db")
                book_name = "المصابيح";
             else 
                if (dbname == "ghareeb.db" || dbname == "ghareeb_b.db")
                book_name = "غريب القرآن";
            else
                if (dbname == "porhan.db" || dbname == "porhan_b.db")
                book_name = "البرهان";
             else
                if (dbname == "anwar_bahya.db" || dbname == "anwar_bahya_b.db")
                book_name = "الأنوار البهية";
             else
                if (dbname == "taiseer.db" || dbname == "taiseer_b.db")
                book_name = "التيسير";
             else
                if (dbname == "Mohadarat.db" || dbname == "Mohadarat_b.db")
                book_name = "محاضرات رمضانية";
             else
                if (dbname == "tafseer_tahzeeb.db" || dbname == "tahzeeb_b.db")
                book_name = "التهذيب";
            else
                if (dbname == "kashaf.db" || dbname == "kashaf_b.db")
                  book_name = "الكشاف";
        }

        private void SearchBar_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Empty text skips the query, so the previous results and term stay in place. A new
            // tafseer_db is opened for every non-empty change.
            if (!string.IsNullOrEmpty(txtSearch.Text)) {
                text_search = txtSearch.Text;
                tafseer_DB = new database.tafseer_db(dbname);
                list_search.ItemsSource = tafseer_DB.GetSearchTafseer(txtSearch.Text);
                list_search.SeparatorColor = Color.Black;
            }
            // The count is read through ICollection on whatever GetSearchTafseer returned. No
            // results hide the list; otherwise the count label is refreshed.
            if (list_search.ItemsSource == null || (list_search.ItemsSource as System.Collections.ICollection).Count == 0)
            {
                list_search.IsVisible = false;
            }
            else
            {
                list_search.IsVisible = true;
                count_result.Text = "عدد نتائج البحث في " + book_name + " : " + (list_search.ItemsSource as System.Collections.ICollection).Count;
            }
        }


        async void list_search_ItemSelected(object sender, ItemTappedEventArgs e)
        {
            // Items are expected to be database.tafseer rows, whose _id identifies the passage to
            // open.
            var passage = (database.tafseer)e.Item;
            await Navigation.PushAsync(new Page_Ayah(passage._id,text_search,dbname));
        }
    }
}
