/*
 * Shows one numbered page of a book database as HTML in the pagetxt label, and lets the reader
 * step between pages, resize the text, bookmark, share, search and open the title list. The
 * constructor and the next and back handlers all follow the same path: read page id with
 * GetPageText, run textofpage, and assign the result to pagetxt. The id, text_page and font_size
 * fields carry state between handlers. The font size persists under "font_size", and the last
 * viewed page id persists per database when the page disappears.
 */
using System;
using System.Collections.Generic;
using System.Text;
using SelteVio.database;
using System.Text.RegularExpressions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SelteVio.ViewModels;
using Xamarin.Essentials;
using Plugin.Share;

namespace SelteVio
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Page : ContentPage
    {
        tafseer_db tafseer;
        string text_page;
        SneakersViewModel sura;
        int id;
        int font_size;
        string txt_search;
        List<pageText> list = new List<pageText>();
        string _dbname;
        public Page(int id, string txt_search, string db_name)
        {
            InitializeComponent();
            NavigationPage.SetBackButtonTitle(this, "الخلف");
            tafseer = new tafseer_db(db_name);
            _dbname = db_name;
            this.id = id;
            this.txt_search = txt_search;
            sura = new SneakersViewModel();
            // Expects at least one row for this id, because list[0] is read without a check.
            list = tafseer.GetPageText(id);
            text_page = list[0].nass;
            text_page = textofpage(text_page);
            pagetxt.TextType = TextType.Html;
            font_size = Preferences.Get("font_size", 20);
            pagetxt.Text = text_page;
            pagetxt.FontSize = font_size;
            header.Text = bookname(_dbname);
        }
       
        private void next_Clicked(object sender, EventArgs e)
        {
            // The number of rows from GetCountPage is taken as the last page number.
            list = tafseer.GetCountPage();
            // Caps at the last page; with 300 pages, id 300 stays 300 and id 12 becomes 13.
            id = id >= list.Count ? list.Count : ++id;
            list = tafseer.GetPageText(id);
            text_page = list[0].nass;
            text_page = textofpage(text_page);
            pagetxt.TextType = TextType.Html;
            pagetxt.Text = text_page;
            header.Text = bookname(_dbname);
        }
        private void back_Clicked(object sender, EventArgs e)
        {
            // Floors at page 1; id 1 stays 1 and id 5 becomes 4.
            id = id <= 1 ? 1 : --id;
            list = tafseer.GetPageText(id);
            text_page = list[0].nass;
            text_page = textofpage(text_page);
            pagetxt.TextType = TextType.Html;
            pagetxt.Text = text_page;
            header.Text = bookname(_dbname);

        }
        private async void search_Clicked(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new SearchBook(_dbname));
        }

        async void Title_Clicked(Object sender, EventArgs e)
        {
            await Navigation.PushAsync(new Versus(_dbname, 1, false));
        }
        private void add_bookmark_Clicked(object sender, EventArgs e)
        {
            // The page text is stored with tags removed, and the database name is kept so the
            // bookmark can reopen the right book.
            bookmarks bookmarks = new bookmarks();
            bookmarks._id = id;
            bookmarks.text = StripHTML(pagetxt.Text);
            bookmarks.book_name = bookname(_dbname);
            bookmarks.book_db = _dbname;
            bookmarks.type_bookmark = 2;
            tafseer.SaveItem(bookmarks);
        }
        /// <summary>
        /// Swaps each ASCII digit for its Arabic-Indic form, one digit at a time.
        /// </summary>
        public string Replace_no_ar(string text)
        {
            text = text.Replace("0", "٠");
            text = text.Replace("1", "١");
            text = text.Replace("2", "٢");
            text = text.Replace("3", "٣");
            text = text.Replace("4", "٤");
            text = text.Replace("5", "٥");
            text = text.Replace("6", "٦");
            text = text.Replace("7", "٧");
            text = text.Replace("8", "٨");
            text = text.Replace("9", "٩");
            return text;

        }
        public string textofpage(string text)
        {
            // Digits are converted first, so the digits in colour codes inserted below, such as
            // '#008000', stay ASCII.
            text = Replace_no_ar(text);
            // Line breaks become <br> before any other step, so the answer marker below can match
            // a <br> followed by the answer label.
            text = text.Replace(System.Environment.NewLine, "<br>");
            text = text.Replace("\r", "<br>");
            text = prepareHtml(text);
            text = text.Replace("<br>الجواب:", "<br><font color='red' style='italic'>الجواب:</font>");
            // Wraps each braced span in ornate brackets and green text; "{{abc}" yields the
            // brackets around abc, since the + consumes every opening brace.
            text = Regex.Replace(text, @"\{+(.*?)\}", "﴿<font color='#008000'>$1</font>﴾");
            text = text.Replace("سؤال:", "<font color='red''>سؤال:</font>");
            // Highlighting runs last and is skipped for a null or empty search term; Replace marks
            // every exact, case-sensitive match.
            if (txt_search != null && txt_search != "")
            {
                text = text.Replace(txt_search, "<font color='red' style='italic'><u>" + txt_search + "</u></font>");
                
            }
            return text;

        }
        /// <summary>
        /// Wraps the page in a minimal HTML document for the HTML label.
        /// </summary>
        string prepareHtml(string text_page)
        {
            StringBuilder html = new StringBuilder()
             .Append("<!doctype html>")
             .Append("<body>");
            html.Append(text_page)
                .Append("</body>")
                .Append("</html>");
            return html.ToString();
        }
        private void large_font_Clicked(object sender, EventArgs e)
        {
            // Steps of 2 stop once the size reaches 150; from the default 20, the largest size is
            // 150.
            if (font_size < 150)
            {
                font_size = font_size + 2;
            }
            pagetxt.FontSize = font_size;
            // Saved so that the next page opened starts at this size.
            Preferences.Set("font_size", font_size);
        }

        private void small_font_Clicked(object sender, EventArgs e)
        {
            // Stops once the size is 10 or less, so from 20 the smallest size is 10.
            if (font_size > 10)
            {
                font_size = font_size - 2;
            }
            pagetxt.FontSize = font_size;
            Preferences.Set("font_size", font_size);
        }

        private async void share_Clicked(object sender, EventArgs e)
        {
            await CrossShare.Current.Share(new Plugin.Share.Abstractions.ShareMessage()
            {
                Text = StripHTML(text_page),
                Title = "مشاركة"
            });
        }

        private void Text_Clicked(object sender, EventArgs e)
        {
            // Row 2 is given a fixed 50 when the footer shows, and a star height that takes the
            // remaining space when it hides.
            var lastrow = grid.RowDefinitions[2];
            if (footer.IsVisible == false)
            {
                // On iOS the navigation bar is shown and hidden together with the footer.
                if (Device.RuntimePlatform == Device.iOS)
                {
                    NavigationPage.SetHasNavigationBar(this, true);
                }
                footer.IsVisible = true;
                bgfooter.IsVisible = true;
                lastrow.Height = 50;
            }
            else
            {
                if (Device.RuntimePlatform == Device.iOS)
                {
                    NavigationPage.SetHasNavigationBar(this, false);
                }
                footer.IsVisible = false;
                bgfooter.IsVisible = false;
                lastrow.Height = new GridLength(1, GridUnitType.Star);
            }
        }
        protected override async void OnDisappearing()
        {
            base.OnDisappearing();
            // The key includes the database name, so each book remembers its own last page.
            Preferences.Set("last_page_"+_dbname, id);
        }
        /// <summary>
        /// Maps a known database file name to its Arabic book title, and returns an empty string
        /// for any other name.
        /// </summary>
        public static string bookname(string dbname)
        {
            string text = "";
            if (dbname == "masabeeh_b.db")
            {
                text = "المصابيح";
            }
            else if (dbname == "ghareeb_b.db")
            {
                text = "غريب القرآن";
            }
            else if (dbname == "porhan_b.db")
            {
                text = "البرهان";
            }
            else if (dbname == "anwar_bahya_b.db")
            {
                text = "الأنوار البهية";
            }
            else if (dbname == "taiseer_b.db")
            {
                text = "التيسير";
            }
            else if (dbname == "Mohadarat_b.db")
            {
                text = "محاضرات رمضانية";
            }
            else if (dbname == "tahzeeb_b.db")
            {
                text = "التهذيب";
            }
            else if (dbname == "kashaf_b.db")
            {
                text = "الكشاف";
            }

            return text;


        }
        public static string StripHTML(string input)
        {
            // Turns <br> back into line breaks before removing every remaining tag non-greedily,
            // so shared and bookmarked text keeps its lines.
            input = input.Replace("<br>", System.Environment.NewLine);
            return Regex.Replace(input, "<.*?>", String.Empty);
        }


    }
}
