using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SelteVio.database;
using System.Net.Http;


namespace SelteVio
{
    public partial class Search : ContentPage
    {
        tafseer_db tafseer_DB;
        // Starts at the verse search and at all books: their radio buttons are checked in XAML
        // before the handlers are attached.
        int type_search = 1;
        bool type_search_all = true;
        string text_search = "";
        string dbname;
    }
}
