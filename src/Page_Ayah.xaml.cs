/*
 * Shows one ayah at a time from a chosen tafseer book, with the Quran text above it and an
 * optional second book for comparison below. Each pane is filled the same way: a tafseer_db opened
 * on a database file returns rows for the global ayah id, the first row's c2text goes through
 * textofpage to become right-to-left HTML, and that row's sura and ayah numbers build the header.
 * For the QuranAdvantage.db book the rows come from eraab.db, and the shown text is replaced by
 * the Sarf, Blaga and Value fields fetched for that sura and ayah. The fields id, db_name, dbname2
 * and list are shared by navigation, book switching, comparison, bookmarking, sharing and the save
 * on leaving, so each handler works on whatever book and ayah the last handler left. Font size,
 * night mode and per-book save settings persist through Preferences.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using Plugin.Share;
using Plugin.Share.Abstractions;
using SelteVio.database;
using SelteVio.ViewModels;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SelteVio
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Page_Ayah : ContentPage
    {
        /// <summary>
        /// Main-pane database; it is rebuilt by browsetafseer_Clicked and is opened on eraab.db
        /// whenever the selected book is QuranAdvantage.db.
        /// </summary>
        private tafseer_db tafseer;
        /// <summary>
        /// HTML of the main pane as last built; share_Clicked sends this rather than reading the
        /// label.
        /// </summary>
        private string text_page;
        private string book_name;
        /// <summary>
        /// Name of the selected book as chosen, with QuranAdvantage.db kept rather than remapped;
        /// it keys the save_page_ and last_page_ preferences and becomes the bookmark's book_db.
        /// </summary>
        private string db_name;
        /// <summary>
        /// Second book's file; null until a book is picked, and once set, next and back also refill
        /// the second pane from it.
        /// </summary>
        private string dbname2;
        private bool isSavelast;
        private SneakersViewModel sura;
        /// <summary>
        /// Global ayah index shared by all handlers; next and back clamp it to the range 1 to 6236.
        /// </summary>
        private int id;
        private int font_size;
        private string txt_search;
        /// <summary>
        /// Rows for the current ayah from the main book; handlers read only element 0 for the text,
        /// the sura number (c0sura) and the ayah number (c1ayah).
        /// </summary>
        private List<database.tafseer> list = new List<database.tafseer>();
        private List<advantage> list_advantage = new List<advantage>();
        private List<database.tafseer> tafseer2 = new List<database.tafseer>();
        private List<soraAyalist> ayah_txt = new List<soraAyalist>();
        private string text_page2 = "";

        /// <summary>
        /// Builds the page for ayah id of the book named dbname; txt_search, when non-empty, is
        /// highlighted in every text that textofpage builds.
        /// </summary>
        public Page_Ayah(int id, string txt_search, string dbname)
        {
            InitializeComponent();
            NavigationPage.SetBackButtonTitle(this, "الخلف");
            if (Device.OS == TargetPlatform.Android)
            {
                NavigationPage.SetHasNavigationBar(this, false);
                pagetxt.XAlign = TextAlignment.Center;
                pagetxt2.XAlign = TextAlignment.Center;
            }
            // db_name is taken before the remap below, so the preferences and the header use the
            // chosen name.
            db_name = dbname;
            // QuranAdvantage.db is read through GetAdvantage further down, so the row list that
            // supplies sura and ayah numbers comes from eraab.db instead.
            if (dbname == "QuranAdvantage.db")
            {
                dbname = "eraab.db";
            }
            tafseer = new tafseer_db(dbname);
            this.id = id;
            this.txt_search = txt_search;
            sura = new SneakersViewModel();
            book_name = bookname(db_name);
            list = tafseer.GetPageTafseer(id);
            // Settings are per book: the key ends with the chosen file name, e.g.
            // save_page_kashaf.db.
            isSavelast = Preferences.Get("save_page_" + db_name, false);
            save_page.IsToggled = isSavelast;
            night.IsToggled = Preferences.Get("night", false);
            // Applies the same kind of theming as night_switch, once, from the stored preference,
            // so the page opens in the last chosen mode.
            if (night.IsToggled)
            {
                bg_nass.Source = "bg_nass_night.png";
                pagetxt.BackgroundColor = Color.Black;
                if (Device.OS == TargetPlatform.Android)
                {
                    pagetxt.TextColor = Color.White;
                    pagetxt2.TextColor = Color.White;
                }
                pagetxt2.BackgroundColor = Color.Black;
                ayahtxt.BackgroundColor = Color.Black;
                ayahtxt.TextColor = Color.White;
                bg_seprate_tafseer2.Source = "bg_tafseer2_night.png";
                imgheader.Source = "header_night.png";
                bgfooter.Source = "footer_night.png";
                bg_more_setting.Source = "footer_night.png";
                pictafseer.BackgroundColor = Color.Black;
                browsetafseer.BackgroundColor = Color.Black;
                comparetafseer.BackgroundColor = Color.Black;
            }
            else
            {
                bg_nass.Source = "bg_nass.png";
                pagetxt.BackgroundColor = Color.Transparent;
                pagetxt.TextColor = Color.Black;
                pagetxt2.BackgroundColor = Color.Transparent;
                ayahtxt.BackgroundColor = Color.Transparent;
                ayahtxt.TextColor = Color.Black;
                if (Device.OS == TargetPlatform.Android)
                {
                    pagetxt.TextColor = Color.Black;
                    pagetxt2.TextColor = Color.Black;
                }
                bg_seprate_tafseer2.Source = "bg_tafseer2.png";
                imgheader.Source = "header.png";
                bgfooter.Source = "footer.png";
                bg_more_setting.Source = "upfooter.png";
                pictafseer.BackgroundColor = Color.FromHex("#72301d");
                browsetafseer.BackgroundColor = Color.FromHex("#72301d");
                comparetafseer.BackgroundColor = Color.FromHex("#72301d");
            }
            // The Quran text is always read from Quran.db by the same id, whichever book is shown.
            tafseer_db quran = new tafseer_db("Quran.db");
            ayah_txt = quran.GetAyaOfSora(id);
            ayahtxt.Text = ayah_txt[0].AyaDiac;
            text_page = list[0].c2text;
            text_page = textofpage(text_page);
            // For QuranAdvantage.db the eraab text built above is discarded: the three fields are
            // each run through textofpage and joined, or the pane is left empty when no entry
            // matches the row's ayah and sura.
            if (db_name == "QuranAdvantage.db")
            {
                tafseer_db advantageDb = new tafseer_db("QuranAdvantage.db");
                list_advantage = advantageDb.GetAdvantage(list[0].c1ayah, list[0].c0sura);
                if (list_advantage.Count != 0)
                {
                    text_page = textofpage(list_advantage[0].Sarf);
                    text_page += textofpage(list_advantage[0].Blaga);
                    text_page += textofpage(list_advantage[0].Value);
                }
                else
                {
                    text_page = "";
                }
            }
            // Font size is one global preference (default 20) shared by both panes and the ayah
            // label.
            font_size = Preferences.Get("font_size", 20);
            pagetxt.Text = text_page;
            ayahtxt.FontSize = font_size;
            pagetxt.TextType = TextType.Html;
            pagetxt.FontSize = font_size;
            pagetxt2.TextType = TextType.Html;
            pagetxt2.FontSize = font_size;
            // The header joins the book name, the sura name looked up by the row's sura number,
            // and the ayah number.
            header.Text = book_name + "  سورة " + sura.current_sura[list[0].c0sura] + " الآية " + list[0].c1ayah.ToString();
        }

        /// <summary>
        /// Moves to the next ayah, staying at 6236 at the end, then rebuilds the ayah label, the
        /// main pane, the second pane (when a second book was picked) and the header the same way
        /// the constructor does.
        /// </summary>
        private void next_Clicked(object sender, EventArgs e)
        {
            id = id >= 6236 ? 6236 : id + 1;
            tafseer_db quran = new tafseer_db("Quran.db");
            ayah_txt = quran.GetAyaOfSora(id);
            ayahtxt.Text = ayah_txt[0].AyaDiac;
            // The main book's rows are read before the advantage lookup because GetAdvantage takes
            // its ayah and sura from list[0].
            list = tafseer.GetPageTafseer(id);
            text_page = list[0].c2text;
            text_page = textofpage(text_page);
            pagetxt.TextType = TextType.Html;
            // The second pane reloads only when dbname2 is set; otherwise text_page2 keeps its
            // last value, which is still written back to the label below.
            if (dbname2 != null)
            {
                tafseer_db secondDb = new tafseer_db(dbname2);
                tafseer2 = secondDb.GetPageTafseer(id);
                text_page2 = tafseer2[0].c2text;
                text_page2 = textofpage(text_page2);
            }
            if (db_name == "QuranAdvantage.db")
            {
                tafseer_db advantageDb = new tafseer_db("QuranAdvantage.db");
                list_advantage = advantageDb.GetAdvantage(list[0].c1ayah, list[0].c0sura);
                if (list_advantage.Count != 0)
                {
                    text_page = textofpage(list_advantage[0].Sarf);
                    text_page += textofpage(list_advantage[0].Blaga);
                    text_page += textofpage(list_advantage[0].Value);
                }
                else
                {
                    text_page = "";
                }
            }
            pagetxt.LineBreakMode = LineBreakMode.WordWrap;
            pagetxt.Text = text_page;
            pagetxt2.Text = text_page2;
            header.Text = book_name + "  سورة " + sura.current_sura[list[0].c0sura] + " الآية " + list[0].c1ayah.ToString();
        }

        /// <summary>
        /// Mirror of next_Clicked that steps back one ayah, staying at 1 at the start.
        /// </summary>
        private void back_Clicked(object sender, EventArgs e)
        {
            id = id <= 1 ? 1 : id - 1;
            tafseer_db quran = new tafseer_db("Quran.db");
            ayah_txt = quran.GetAyaOfSora(id);
            ayahtxt.Text = ayah_txt[0].AyaDiac;
            list = tafseer.GetPageTafseer(id);
            text_page = list[0].c2text;
            text_page = textofpage(text_page);
            pagetxt.TextType = TextType.Html;
            if (dbname2 != null)
            {
                tafseer_db secondDb = new tafseer_db(dbname2);
                tafseer2 = secondDb.GetPageTafseer(id);
                text_page2 = tafseer2[0].c2text;
                text_page2 = textofpage(text_page2);
            }
            if (db_name == "QuranAdvantage.db")
            {
                tafseer_db advantageDb = new tafseer_db("QuranAdvantage.db");
                list_advantage = advantageDb.GetAdvantage(list[0].c1ayah, list[0].c0sura);
                if (list_advantage.Count != 0)
                {
                    text_page = textofpage(list_advantage[0].Sarf);
                    text_page += textofpage(list_advantage[0].Blaga);
                    text_page += textofpage(list_advantage[0].Value);
                }
                else
                {
                    text_page = "";
                }
            }
            pagetxt.Text = text_page;
            pagetxt2.Text = text_page2;
            header.Text = book_name + "  سورة " + sura.current_sura[list[0].c0sura] + " الآية " + list[0].c1ayah.ToString();
        }

        private async void search_Clicked(object sender, EventArgs e)
        {
            // Opens the search page for the currently selected book, which browsetafseer_Clicked
            // may have changed.
            await Navigation.PushAsync(new SearchBook(db_name));
        }

        /// <summary>
        /// Saves a bookmark for the current ayah and book, holding the main pane's text with its
        /// tags stripped.
        /// </summary>
        private void add_bookmark_Clicked(object sender, EventArgs e)
        {
            bookmarks item = new bookmarks();
            item._id = id;
            item.text = StripHTML(pagetxt.Text);
            item.book_name = bookname(db_name);
            item.book_db = db_name;
            item.type_bookmark = 1;
            // The bookmark is stored through the main book's tafseer_db, which
            // browsetafseer_Clicked may have reopened on another file.
            tafseer.SaveItem(item);
        }

        /// <summary>
        /// Maps each ASCII digit to its Arabic-Indic form, e.g. "Aya 12" becomes "Aya ١٢"; all
        /// other characters are left untouched.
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

        /// <summary>
        /// Turns raw book text into the HTML the labels show. Order matters: digits are converted
        /// first, so colour codes such as '#008000' added later keep their ASCII digits; newlines
        /// become &lt;br&gt; before the marker replacements, so patterns such as
        /// "&lt;br&gt;الجواب:" can match; and the search highlight runs last, over the already
        /// coloured text.
        /// </summary>
        public string textofpage(string text)
        {
            text = Replace_no_ar(text);
            text = text.Replace(Environment.NewLine, "<br>");
            text = prepareHtml(text);
            text = text.Replace("<br>الجواب:", "<br><font color='red' style='italic'>الجواب:</font>");
            // Matches one or more opening braces, then the shortest text up to the first closing
            // brace: "{{abc}" becomes ﴿abc﴾ with abc in green.
            text = Regex.Replace(text, "\\{+(.*?)\\}", "﴿<font color='#008000'>$1</font>﴾");
            // The <Eraab> and <Desc> markers in the books become font tags, and </Eraab> also ends
            // the line.
            text = text.Replace("<Eraab>", "<font color='Maroon'>");
            text = text.Replace("</Eraab>", "</font><br>");
            text = text.Replace("<Desc>", "<font color='black'>");
            text = text.Replace("</Desc>", "</font>");
            text = text.Replace("الصرف:", "<font color='Maroon'>الصرف:</font>");
            text = text.Replace("(القراءة)", "(<font color='Maroon'>القراءة</font>)");
            text = text.Replace("(اللغة)", "(<font color='Maroon'>اللغة</font>)");
            text = text.Replace("(الإعراب)", "(<font color='Maroon'>الإعراب</font>)");
            text = text.Replace("(النزول)", "(<font color='Maroon'>النزول</font>)");
            text = text.Replace("(المعنى)", "(<font color='Maroon'>المعنى</font>)");
            text = text.Replace("(الأحكام)", "(<font color='Maroon'>الأحكام</font>)");
            text = text.Replace("البلاغة:", "<br><font color='Maroon'>البلاغة:</font>");
            text = text.Replace("الفوائد:", "<br><font color='Maroon'>الفوائد:</font>");
            text = text.Replace("سؤال:", "<font color='red'>سؤال:</font>");
            // Every exact occurrence of the search term is wrapped in red underline; a null or
            // empty term skips highlighting.
            if (txt_search != null && txt_search != "")
            {
                text = text.Replace(txt_search, "<font color='red' style='italic'><u>" + txt_search + "</u></font>");
            }
            return text;
        }

        /// <summary>
        /// Wraps the text in a minimal right-to-left, justified HTML document; since textofpage
        /// calls this per field, each advantage field becomes its own document.
        /// </summary>
        private string prepareHtml(string text_page)
        {
            StringBuilder html = new StringBuilder()
                .Append("<!doctype html>")
                .Append("<html align='justify' dir=\"rtl\">")
                .Append("<body>");
            html.Append(text_page).Append("</body>").Append("</html>");
            return html.ToString();
        }

        /// <summary>
        /// Grows both panes by 2 while the size is below 150; from the default 20 it reaches 150
        /// after 65 taps and stays there. The new size is saved at once.
        /// </summary>
        private void large_font_Clicked(object sender, EventArgs e)
        {
            if (font_size < 150)
            {
                font_size += 2;
            }
            pagetxt.FontSize = font_size;
            pagetxt2.FontSize = font_size;
            Preferences.Set("font_size", font_size);
        }

        /// <summary>
        /// Shrinks both panes by 2 while the size is above 10, so from 20 five taps reach 10; the
        /// value is saved for later pages.
        /// </summary>
        private void small_font_Clicked(object sender, EventArgs e)
        {
            if (font_size > 10)
            {
                font_size -= 2;
            }
            pagetxt.FontSize = font_size;
            pagetxt2.FontSize = font_size;
            Preferences.Set("font_size", font_size);
        }

        /// <summary>
        /// Toggles the settings panel and its background in row 6; the row is Auto-sized in both
        /// branches, so it collapses once both are hidden.
        /// </summary>
        private void more_option_Clicked(object sender, EventArgs e)
        {
            RowDefinition row = grid.RowDefinitions[6];
            if (!more_setting.IsVisible)
            {
                more_setting.IsVisible = true;
                bg_more_setting.IsVisible = true;
                row.Height = new GridLength(1, GridUnitType.Auto);
                return;
            }
            more_setting.IsVisible = false;
            bg_more_setting.IsVisible = false;
            row.Height = new GridLength(1, GridUnitType.Auto);
        }

        /// <summary>
        /// Switches the main pane to the book picked in pictafseer and collapses the comparison
        /// panel.
        /// </summary>
        public void browsetafseer_Clicked(object sender, EventArgs e)
        {
            // Indexes follow the picker item order. The XAML lists only 8 items (0 to 7), so cases
            // 8 and 9 are never chosen from it; with no selection (-1) dbname2 keeps its last
            // value, and while that is null the page stays as it is.
            switch (pictafseer.SelectedIndex)
            {
                case 0:
                    dbname2 = "masabeeh.db";
                    break;
                case 1:
                    dbname2 = "ghareeb.db";
                    break;
                case 2:
                    dbname2 = "porhan.db";
                    break;
                case 3:
                    dbname2 = "anwar_bahya.db";
                    break;
                case 4:
                    dbname2 = "Mohadarat.db";
                    break;
                case 5:
                    dbname2 = "taiseer.db";
                    break;
                case 6:
                    dbname2 = "kashaf.db";
                    break;
                case 7:
                    dbname2 = "tafseer_tahzeeb.db";
                    break;
                case 8:
                    dbname2 = "eraab.db";
                    break;
                case 9:
                    dbname2 = "QuranAdvantage.db";
                    break;
            }
            // db_name takes the picked name, so the save_page_ and last_page_ keys, bookmarks and
            // search now follow the new book.
            if (dbname2 != null)
            {
                db_name = dbname2;
            }
            else
            {
                return;
            }
            book_name = bookname(dbname2);
            // This remap affects only the row source; db_name keeps QuranAdvantage.db, so the
            // check below still fires.
            if (dbname2 == "QuranAdvantage.db")
            {
                dbname2 = "eraab.db";
            }
            // dbname2 is left set to the main book's file, so later next and back also fill the
            // second pane from it.
            tafseer = new tafseer_db(dbname2);
            list = tafseer.GetPageTafseer(id);
            text_page = list[0].c2text;
            text_page = textofpage(text_page);
            if (db_name == "QuranAdvantage.db")
            {
                tafseer_db advantageDb = new tafseer_db("QuranAdvantage.db");
                list_advantage = advantageDb.GetAdvantage(list[0].c1ayah, list[0].c0sura);
                if (list_advantage.Count != 0)
                {
                    text_page = textofpage(list_advantage[0].Sarf);
                    text_page += textofpage(list_advantage[0].Blaga);
                    text_page += textofpage(list_advantage[0].Value);
                }
                else
                {
                    text_page = "";
                }
            }
            pagetxt.Text = text_page;
            pagetxt.TextType = TextType.Html;
            header.Text = book_name + "  سورة " + sura.current_sura[list[0].c0sura] + " الآية " + list[0].c1ayah.ToString();
            // Rows 4 and 5 and their three elements are collapsed, the hidden state from which
            // compare_Clicked toggles.
            RowDefinition separatorRow = grid.RowDefinitions[4];
            RowDefinition panelRow = grid.RowDefinitions[5];
            bg_seprate_tafseer2.IsVisible = false;
            separatorRow.Height = new GridLength(1, GridUnitType.Auto);
            seprate_tafseer2.IsVisible = false;
            if (Device.OS == TargetPlatform.Android)
            {
                NavigationPage.SetHasNavigationBar(this, false);
            }
            panel_tafseer2.IsVisible = false;
            panelRow.Height = new GridLength(1, GridUnitType.Auto);
        }

        /// <summary>
        /// Fills the second pane with the picked book for the current ayah without changing its
        /// visibility; compare_Clicked is what shows it.
        /// </summary>
        private void comparetafseer_Clicked(object sender, EventArgs e)
        {
            switch (pictafseer.SelectedIndex)
            {
                case 0:
                    dbname2 = "masabeeh.db";
                    break;
                case 1:
                    dbname2 = "ghareeb.db";
                    break;
                case 2:
                    dbname2 = "porhan.db";
                    break;
                case 3:
                    dbname2 = "anwar_bahya.db";
                    break;
                case 4:
                    dbname2 = "Mohadarat.db";
                    break;
                case 5:
                    dbname2 = "taiseer.db";
                    break;
                case 6:
                    dbname2 = "kashaf.db";
                    break;
                case 7:
                    dbname2 = "tafseer_tahzeeb.db";
                    break;
                case 8:
                    dbname2 = "eraab.db";
                    break;
                case 9:
                    dbname2 = "QuranAdvantage.db";
                    break;
            }
            // Nothing picked and nothing compared before: the page stays as it is.
            if (dbname2 == null)
            {
                return;
            }
            // Keeps the picked name because dbname2 is rewritten to eraab.db just below, and the
            // advantage check needs the original name.
            string selectedDb = dbname2;
            tafseer_db secondDb = new tafseer_db(dbname2);
            tafseer2 = secondDb.GetPageTafseer(id);
            text_page2 = tafseer2[0].c2text;
            text_page2 = textofpage(text_page2);
            // From here on, next and back reload the second pane from eraab.db rows.
            if (dbname2 == "QuranAdvantage.db")
            {
                dbname2 = "eraab.db";
            }
            if (selectedDb == "QuranAdvantage.db")
            {
                tafseer_db advantageDb = new tafseer_db("QuranAdvantage.db");
                // The advantage lookup takes ayah and sura from the main pane's row; both panes
                // always show the same ayah id.
                list_advantage = advantageDb.GetAdvantage(list[0].c1ayah, list[0].c0sura);
                if (list_advantage.Count != 0)
                {
                    text_page2 = textofpage(list_advantage[0].Sarf);
                    text_page2 += textofpage(list_advantage[0].Blaga);
                    text_page2 += textofpage(list_advantage[0].Value);
                }
                else
                {
                    text_page2 = "";
                }
            }
            pagetxt2.Text = text_page2;
            pagetxt2.TextType = TextType.Html;
            pagetxt2.FontSize = font_size;
        }

        /// <summary>
        /// Stores the switch per book under save_page_ plus db_name; OnDisappearing reads it back.
        /// </summary>
        private void save_page_switch(object sender, EventArgs e)
        {
            if (save_page.IsToggled)
            {
                Preferences.Set("save_page_" + db_name, true);
                return;
            }
            Preferences.Set("save_page_" + db_name, false);
        }

        /// <summary>
        /// Applies and saves night or day theming using the constructor's images and colours, so
        /// the two blocks are changed together; the panes' text colours are set only on Android.
        /// </summary>
        private void night_switch(object sender, EventArgs e)
        {
            if (night.IsToggled)
            {
                Preferences.Set("night", true);
                bg_nass.Source = "bg_nass_night.png";
                pagetxt.BackgroundColor = Color.Black;
                if (Device.OS == TargetPlatform.Android)
                {
                    pagetxt.TextColor = Color.White;
                    pagetxt2.TextColor = Color.White;
                }
                pagetxt2.BackgroundColor = Color.Black;
                ayahtxt.BackgroundColor = Color.Black;
                ayahtxt.TextColor = Color.White;
                bg_seprate_tafseer2.Source = "bg_tafseer2_night.png";
                imgheader.Source = "header_night.png";
                bgfooter.Source = "footer_night.png";
                bg_more_setting.Source = "footer_night.png";
                pictafseer.BackgroundColor = Color.Black;
                browsetafseer.BackgroundColor = Color.Black;
                comparetafseer.BackgroundColor = Color.Black;
                return;
            }
            Preferences.Set("night", false);
            bg_nass.Source = "bg_nass.png";
            pagetxt.BackgroundColor = Color.Transparent;
            if (Device.OS == TargetPlatform.Android)
            {
                pagetxt.TextColor = Color.Black;
                pagetxt2.TextColor = Color.Black;
            }
            pagetxt2.BackgroundColor = Color.Transparent;
            ayahtxt.BackgroundColor = Color.Transparent;
            ayahtxt.TextColor = Color.Black;
            bg_seprate_tafseer2.Source = "bg_tafseer2.png";
            imgheader.Source = "header.png";
            bgfooter.Source = "footer.png";
            bg_more_setting.Source = "upfooter.png";
            pictafseer.BackgroundColor = Color.FromHex("#72301d");
            browsetafseer.BackgroundColor = Color.FromHex("#72301d");
            comparetafseer.BackgroundColor = Color.FromHex("#72301d");
        }

        /// <summary>
        /// When on, shows the Quran ayah at the top with rows 1 and 2 fixed at heights 80 and 20;
        /// when off, both rows go back to Auto and their content is hidden, so they collapse.
        /// </summary>
        private void aya_in_top_switch(object sender, EventArgs e)
        {
            RowDefinition ayahRow = grid.RowDefinitions[1];
            RowDefinition separatorRow = grid.RowDefinitions[2];
            if (aya_top.IsToggled)
            {
                seprator.IsVisible = true;
                ayah.IsVisible = true;
                separatorRow.Height = 20;
                ayahRow.Height = 80;
                return;
            }
            separatorRow.Height = new GridLength(1, GridUnitType.Auto);
            ayahRow.Height = new GridLength(1, GridUnitType.Auto);
            seprator.IsVisible = false;
            ayah.IsVisible = false;
        }

        /// <summary>
        /// Tapping the text first closes the settings panel if it is open, then toggles the footer
        /// in row 7 between a fixed height of 50 and collapsed.
        /// </summary>
        private void Text_Clicked(object sender, EventArgs e)
        {
            RowDefinition footerRow = grid.RowDefinitions[7];
            RowDefinition settingRow = grid.RowDefinitions[6];
            if (more_setting.IsVisible)
            {
                more_setting.IsVisible = false;
                bg_more_setting.IsVisible = false;
                settingRow.Height = new GridLength(1, GridUnitType.Auto);
            }
            if (!footer.IsVisible)
            {
                footer.IsVisible = true;
                bgfooter.IsVisible = true;
                footerRow.Height = 50;
                return;
            }
            footer.IsVisible = false;
            bgfooter.IsVisible = false;
            footerRow.Height = new GridLength(1, GridUnitType.Auto);
        }

        /// <summary>
        /// Toggles the comparison separator, its background and the second panel each on its own
        /// state, so they move together only while all three share one visibility;
        /// browsetafseer_Clicked resets all three to hidden.
        /// </summary>
        private async void compare_Clicked(object sender, EventArgs e)
        {
            RowDefinition separatorRow = grid.RowDefinitions[4];
            RowDefinition panelRow = grid.RowDefinitions[5];
            if (!bg_seprate_tafseer2.IsVisible)
            {
                bg_seprate_tafseer2.IsVisible = true;
            }
            else
            {
                bg_seprate_tafseer2.IsVisible = false;
            }
            if (!seprate_tafseer2.IsVisible)
            {
                seprate_tafseer2.IsVisible = true;
                separatorRow.Height = 14;
            }
            else
            {
                separatorRow.Height = new GridLength(1, GridUnitType.Auto);
                seprate_tafseer2.IsVisible = false;
            }
            if (!panel_tafseer2.IsVisible)
            {
                if (Device.OS == TargetPlatform.Android)
                {
                    NavigationPage.SetHasNavigationBar(this, false);
                }
                panel_tafseer2.IsVisible = true;
                // A star height lets the second panel take the remaining space while it is shown.
                panelRow.Height = new GridLength(1, GridUnitType.Star);
            }
            else
            {
                panel_tafseer2.IsVisible = false;
                panelRow.Height = new GridLength(1, GridUnitType.Auto);
            }
        }

        /// <summary>
        /// Shares the main pane's last built text followed by the book, sura and ayah reference;
        /// the joining &lt;br&gt; becomes a newline when the tags are stripped.
        /// </summary>
        private async void share_Clicked(object sender, EventArgs e)
        {
            IShare shareService = CrossShare.Current;
            ShareMessage message = new ShareMessage();
            message.Text = StripHTML(text_page + "<br>" + book_name + " سورة " + sura.current_sura[list[0].c0sura] + " الآية " + list[0].c1ayah.ToString());
            message.Title = "مشاركة";
            await shareService.Share(message, null);
        }

        private async void about_Click(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new About_book(false));
        }

        private async void khatm_Click(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new About_book(true));
        }

        /// <summary>
        /// On leaving, stores the current ayah id under last_page_ plus the current db_name when
        /// saving is on for that book, and resets it to 1 otherwise.
        /// </summary>
        protected override async void OnDisappearing()
        {
            base.OnDisappearing();
            isSavelast = Preferences.Get("save_page_" + db_name, false);
            if (isSavelast)
            {
                Preferences.Set("last_page_" + db_name, id);
            }
            else
            {
                Preferences.Set("last_page_" + db_name, 1);
            }
        }

        /// <summary>
        /// Turns &lt;br&gt; into newlines, then removes each tag by the shortest match from &lt; to
        /// &gt;, e.g. "&lt;font color='red'&gt;a&lt;/font&gt;&lt;br&gt;b" becomes "a", a newline,
        /// then "b"; the doctype and html wrappers are dropped the same way.
        /// </summary>
        public static string StripHTML(string input)
        {
            input = input.Replace("<br>", Environment.NewLine);
            return Regex.Replace(input, "<.*?>", string.Empty);
        }

        /// <summary>
        /// Maps a database file name, plain or its _b variant (for the tahzeeb book, tahzeeb_b.db
        /// pairs with tafseer_tahzeeb.db), to the book's display title; any other name gives an
        /// empty string.
        /// </summary>
        public static string bookname(string dbname)
        {
            string name = "";
            if (dbname == "masabeeh.db" || dbname == "masabeeh_b.db")
            {
                name = "المصابيح";
            }
            else if (dbname == "ghareeb.db" || dbname == "ghareeb_b.db")
            {
                name = "غريب القرآن";
            }
            else if (dbname == "porhan.db" || dbname == "porhan_b.db")
            {
                name = "البرهان";
            }
            else if (dbname == "anwar_bahya.db" || dbname == "anwar_bahya_b.db")
            {
                name = "الأنوار البهية";
            }
            else if (dbname == "taiseer.db" || dbname == "taiseer_b.db")
            {
                name = "التيسير";
            }
            else if (dbname == "Mohadarat.db" || dbname == "Mohadarat_b.db")
            {
                name = "محاضرات رمضانية";
            }
            else if (dbname == "tafseer_tahzeeb.db" || dbname == "tahzeeb_b.db")
            {
                name = "التهذيب";
            }
            else if (dbname == "kashaf.db" || dbname == "kashaf_b.db")
            {
                name = "الكشاف";
            }
            else if (dbname == "eraab.db")
            {
                name = "إعراب القران";
            }
            else if (dbname == "QuranAdvantage.db")
            {
                name = "صرف وبلاغة وفوائد";
            }
            return name;
        }
    }
}
