/*
 * Runs searches over a Quran database and several tafseer book databases, using a search mode and
 * a book scope picked with radio buttons and checkboxes. The radio handlers store the mode in
 * type_search (1 ayat, 2 tafseer, 3 root, 4 eraab) and the scope in type_search_all, and show or
 * hide the option panels to match. Search_Clicked reads those fields and queries tafseer_db
 * instances, then shows a result row per book or fills the shared result list. The query is saved
 * in text_search so that the book tap handlers can pass it, with the current mode, to a
 * List_Search page. Tapping a list item opens the verse page, but only in mode 4.
 */
using System;
using System.Collections.Generic;
using SelteVio.database;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SelteVio
{
    public partial class Search : ContentPage
    {
        /// <summary>
        /// Runs when the search button is pressed, in two stages. The first stage sets up the
        /// per-book rows, each made of a result button, a title label and a separator line. The
        /// second stage fills list_search from Quran.db and decides whether it stays visible. Both
        /// stages read type_search and type_search_all as they stand at the moment of the click.
        /// </summary>
        void Search_Clicked(object sender, EventArgs e)
        {
            // The list starts hidden on every click. Only the mode-4 path turns it back on, and
            // the second stage can hide it again.
            list_search.IsVisible = false;
            // With empty text the book rows are left as they were. Even so, the list-filling stage
            // below still runs for modes 1, 3 and 4.
            if (!string.IsNullOrEmpty(txtSearch.Text))
            {
                // Mode 4 shows no book rows at all. It only makes the list visible here and leaves
                // the query and result count to the stage below. This check comes before the scope
                // check, so the scope choice has no effect in mode 4.
                if (type_search == 4)
                {
                    list_search.IsVisible = true;
                }
                else if (type_search_all)
                {
                    // The query is kept in text_search so that a later book tap searches this same
                    // text, even if the box has been edited since.
                    text_search = txtSearch.Text;
                    // Every book row is hidden first, so only the books of this search are shown.
                    foreach (var view in new VisualElement[] { masabeeh, ghareeb, porhan, anwar_bahya, taiseer, Mohadarat, kashaf, tafseer_tahzeeb,
                        lblmasabeeh, lblghareeb, lblporhan, lblbaheeh, lbltaiseer, lblmohadarat, lblkashaf, lbltahzeeb,
                        linemasabeeh, lineghareeb, lineporhan, linebaheeh, linetaiseer, linemohadarat, linekashaf, linetahzeeb })
                    {
                        view.IsVisible = false;
                    }
                    // In tafseer mode each book's own database is searched, and a book's row
                    // appears only if that book has at least one hit. Rows of books with no hits
                    // stay hidden from the loop above.
                    if (type_search == 2)
                    {
                        // Each book lives in its own database file. The tafseer_DB field is
                        // replaced by each new instance, so after this block it refers to the last
                        // book opened.
                        tafseer_DB = new tafseer_db("masabeeh.db");
                        // For example, if masabeeh.db returns three matches, the count is 3, which
                        // is not zero. The masabeeh button, label and line become visible.
                        if (tafseer_DB.GetSearchTafseer(txtSearch.Text).Count != 0)
                        {
                            masabeeh.IsVisible = true;
                            lblmasabeeh.IsVisible = true;
                            linemasabeeh.IsVisible = true;

                            // The Arabic text reads "number of search results:" and the count is
                            // appended, giving e.g. "... : 3". The count comes from a second
                            // search on the same database.
                            masabeeh.Text = " عدد نتائج البحث : " + tafseer_DB.GetSearchTafseer(txtSearch.Text).Count;
                        }
                        // The same show-and-count step repeats for each remaining book. Each book
                        // pairs one database file with its own button, label and line.
                        tafseer_DB = new tafseer_db("ghareeb.db");
                        if (tafseer_DB.GetSearchTafseer(txtSearch.Text).Count != 0)
                        {
                            ghareeb.IsVisible = true;
                            lblghareeb.IsVisible = true;
                            lineghareeb.IsVisible = true;

                            ghareeb.Text = " عدد نتائج البحث : " + tafseer_DB.GetSearchTafseer(txtSearch.Text).Count;
                        }
                        tafseer_DB = new tafseer_db("porhan.db");
                        if (tafseer_DB.GetSearchTafseer(txtSearch.Text).Count != 0)
                        {
                            porhan.IsVisible = true;
                            lblporhan.IsVisible = true;
                            lineporhan.IsVisible = true;

                            porhan.Text = " عدد نتائج البحث : " + tafseer_DB.GetSearchTafseer(txtSearch.Text).Count;
                        }
                        tafseer_DB = new tafseer_db("anwar_bahya.db");
                        if (tafseer_DB.GetSearchTafseer(txtSearch.Text).Count != 0)
                        {
                            anwar_bahya.IsVisible = true;
                            lblbaheeh.IsVisible = true;
                            linebaheeh.IsVisible = true;

                            anwar_bahya.Text = " عدد نتائج البحث : " + tafseer_DB.GetSearchTafseer(txtSearch.Text).Count;
                        }
                        tafseer_DB = new tafseer_db("Mohadarat.db");
                        if (tafseer_DB.GetSearchTafseer(txtSearch.Text).Count != 0)
                        {
                            Mohadarat.IsVisible = true;
                            lblmohadarat.IsVisible = true;
                            linemohadarat.IsVisible = true;

                            Mohadarat.Text = " عدد نتائج البحث : " + tafseer_DB.GetSearchTafseer(txtSearch.Text).Count;
                        }
                        tafseer_DB = new tafseer_db("taiseer.db");
                        if (tafseer_DB.GetSearchTafseer(txtSearch.Text).Count != 0)
                        {
                            taiseer.IsVisible = true;
                            lbltaiseer.IsVisible = true;
                            linetaiseer.IsVisible = true;

                            taiseer.Text = " عدد نتائج البحث : " + tafseer_DB.GetSearchTafseer(txtSearch.Text).Count;
                        }
                        tafseer_DB = new tafseer_db("tafseer_tahzeeb.db");
                        if (tafseer_DB.GetSearchTafseer(txtSearch.Text).Count != 0)
                        {
                            tafseer_tahzeeb.IsVisible = true;
                            lbltahzeeb.IsVisible = true;
                            linetahzeeb.IsVisible = true;

                            tafseer_tahzeeb.Text = " عدد نتائج البحث : " + tafseer_DB.GetSearchTafseer(txtSearch.Text).Count;
                        }
                        tafseer_DB = new tafseer_db("kashaf.db");
                        if (tafseer_DB.GetSearchTafseer(txtSearch.Text).Count != 0)
                        {
                            kashaf.IsVisible = true;
                            lblkashaf.IsVisible = true;
                            linekashaf.IsVisible = true;

                            kashaf.Text = "  عدد نتائج البحث : " + tafseer_DB.GetSearchTafseer(txtSearch.Text).Count;
                        }
                    }
                    else
                    {
                        // In the ayat and root modes the scope covers all books, and one aya
                        // search in Quran.db decides all eight rows at once. No per-book count is
                        // taken in these modes.
                        tafseer_DB = new tafseer_db("Quran.db");
                        if (tafseer_DB.GetSearchAyaList(txtSearch.Text).Count != 0)
                        {
                            // When the search has any hit, every button, label and line is shown
                            // together. With zero hits all of them stay hidden from the loop
                            // above.
                            masabeeh.IsVisible = true;
                            ghareeb.IsVisible = true;
                            porhan.IsVisible = true;
                            anwar_bahya.IsVisible = true;
                            taiseer.IsVisible = true;
                            Mohadarat.IsVisible = true;
                            kashaf.IsVisible = true;
                            tafseer_tahzeeb.IsVisible = true;

                            lblmasabeeh.IsVisible = true;
                            lblghareeb.IsVisible = true;
                            lblporhan.IsVisible = true;
                            lblbaheeh.IsVisible = true;
                            lbltaiseer.IsVisible = true;
                            lblmohadarat.IsVisible = true;
                            lblkashaf.IsVisible = true;
                            lbltahzeeb.IsVisible = true;

                            linemasabeeh.IsVisible = true;
                            lineghareeb.IsVisible = true;
                            lineporhan.IsVisible = true;
                            linebaheeh.IsVisible = true;
                            linetaiseer.IsVisible = true;
                            linemohadarat.IsVisible = true;
                            linekashaf.IsVisible = true;
                            linetahzeeb.IsVisible = true;

                            // The text reads "show results in this book". The book-specific
                            // results are only fetched after a tap, on the List_Search page.
                            masabeeh.Text = "إظهار النتائج في هذا الكتاب ";
                            ghareeb.Text = "إظهار النتائج في هذا الكتاب ";
                            porhan.Text = "إظهار النتائج في هذا الكتاب ";
                            anwar_bahya.Text = "إظهار النتائج في هذا الكتاب ";
                            Mohadarat.Text = "إظهار النتائج في هذا الكتاب ";
                            taiseer.Text = "إظهار النتائج في هذا الكتاب ";
                            tafseer_tahzeeb.Text = "إظهار النتائج في هذا الكتاب ";
                            kashaf.Text = "إظهار النتائج في هذا الكتاب ";
                        }
                    }
                }
                else
                {
                    // In selected scope each book is handled on its own, based on its checkbox.
                    // There is no hide-all loop in this branch, so every unchecked book must be
                    // hidden explicitly, as each else branch below does.
                    text_search = txtSearch.Text;
                    // This is the pattern for each book. A checked box shows the row. In mode 2
                    // the book's database is searched, and the row is hidden again if there are
                    // zero hits. In other modes a prompt text is set without any query.
                    if (chk_masabeeh.IsChecked)
                    {
                        masabeeh.IsVisible = true;
                        lblmasabeeh.IsVisible = true;
                        linemasabeeh.IsVisible = true;
                        if (type_search == 2)
                        {
                            // The dbname field is written only in this branch and holds the last
                            // tafseer file opened here.
                            dbname = "masabeeh.db";
                            tafseer_DB = new tafseer_db(dbname);
                            if (tafseer_DB.GetSearchTafseer(txtSearch.Text).Count != 0)
                            {
                                // For example, seven hits in masabeeh.db produce the Arabic
                                // "number of search results:" followed by 7.
                                masabeeh.Text = " عدد نتائج البحث : " + tafseer_DB.GetSearchTafseer(txtSearch.Text).Count;
                            }
                            else
                            {
                                // A checked book with no tafseer hits is hidden just like an
                                // unchecked one.
                                masabeeh.IsVisible = false;
                                lblmasabeeh.IsVisible = false;
                                linemasabeeh.IsVisible = false;
                            }
                        }
                        else
                        {
                            // In modes 1 and 3 with selected scope, no database is checked here. A
                            // checked book shows the prompt even if it would have no matches.
                            masabeeh.Text = "إظهار النتائج في هذا الكتاب ";
                        }
                    }
                    else
                    {
                        // This branch is what clears a row left visible by an earlier search when
                        // its book has since been unchecked.
                        masabeeh.IsVisible = false;
                        lblmasabeeh.IsVisible = false;
                        linemasabeeh.IsVisible = false;
                    }
                    // The same pattern applies for porhan.db. The books run in a different order
                    // than in the all-scope branch, but each is independent, so the order has no
                    // effect.
                    if (chk_porhan.IsChecked)
                    {
                        porhan.IsVisible = true;
                        lblporhan.IsVisible = true;
                        lineporhan.IsVisible = true;
                        if (type_search == 2)
                        {
                            dbname = "porhan.db";
                            tafseer_DB = new tafseer_db(dbname);
                            if (tafseer_DB.GetSearchTafseer(txtSearch.Text).Count != 0)
                            {
                                porhan.Text = "عدد نتائج البحث : " + tafseer_DB.GetSearchTafseer(txtSearch.Text).Count;
                            }
                            else
                            {
                                porhan.IsVisible = false;
                                lblporhan.IsVisible = false;
                                lineporhan.IsVisible = false;
                            }
                        }
                        else
                        {
                            porhan.Text = "إظهار النتائج في هذا الكتاب ";
                        }
                    }
                    else
                    {
                        porhan.IsVisible = false;
                        lblporhan.IsVisible = false;
                        lineporhan.IsVisible = false;
                    }
                    // This is the same pattern for ghareeb.db and its row.
                    if (chk_ghareeb.IsChecked)
                    {
                        ghareeb.IsVisible = true;
                        lblghareeb.IsVisible = true;
                        lineghareeb.IsVisible = true;
                        if (type_search == 2)
                        {
                            dbname = "ghareeb.db";
                            tafseer_DB = new tafseer_db(dbname);
                            if (tafseer_DB.GetSearchTafseer(txtSearch.Text).Count != 0)
                            {
                                ghareeb.Text = " عدد نتائج البحث : " + tafseer_DB.GetSearchTafseer(txtSearch.Text).Count;
                            }
                            else
                            {
                                ghareeb.IsVisible = false;
                                lblghareeb.IsVisible = false;
                                lineghareeb.IsVisible = false;
                            }
                        }
                        else
                        {
                            ghareeb.Text = "إظهار النتائج في هذا الكتاب ";
                        }
                    }
                    else
                    {
                        ghareeb.IsVisible = false;
                        lblghareeb.IsVisible = false;
                        lineghareeb.IsVisible = false;
                    }
                    // This is the same pattern for anwar_bahya.db. Its checkbox, label and line
                    // use the baheeh names.
                    if (chk_baheeh.IsChecked)
                    {
                        anwar_bahya.IsVisible = true;
                        lblbaheeh.IsVisible = true;
                        linebaheeh.IsVisible = true;
                        if (type_search == 2)
                        {
                            dbname = "anwar_bahya.db";
                            tafseer_DB = new tafseer_db(dbname);
                            if (tafseer_DB.GetSearchTafseer(txtSearch.Text).Count != 0)
                            {
                                anwar_bahya.Text = "عدد نتائج البحث : " + tafseer_DB.GetSearchTafseer(txtSearch.Text).Count;
                            }
                            else
                            {
                                anwar_bahya.IsVisible = false;
                                lblbaheeh.IsVisible = false;
                                linebaheeh.IsVisible = false;
                            }
                        }
                        else
                        {
                            anwar_bahya.Text = "إظهار النتائج في هذا الكتاب ";
                        }
                    }
                    else
                    {
                        anwar_bahya.IsVisible = false;
                        lblbaheeh.IsVisible = false;
                        linebaheeh.IsVisible = false;
                    }
                    // This is the same pattern for Mohadarat.db and its row.
                    if (chk_mohadarat.IsChecked)
                    {
                        Mohadarat.IsVisible = true;
                        lblmohadarat.IsVisible = true;
                        linemohadarat.IsVisible = true;
                        if (type_search == 2)
                        {
                            dbname = "Mohadarat.db";
                            tafseer_DB = new tafseer_db(dbname);
                            if (tafseer_DB.GetSearchTafseer(txtSearch.Text).Count != 0)
                            {
                                Mohadarat.Text = "عدد نتائج البحث : " + tafseer_DB.GetSearchTafseer(txtSearch.Text).Count;
                            }
                            else
                            {
                                Mohadarat.IsVisible = false;
                                lblmohadarat.IsVisible = false;
                                linemohadarat.IsVisible = false;
                            }
                        }
                        else
                        {
                            Mohadarat.Text = "إظهار النتائج في هذا الكتاب ";
                        }
                    }
                    else
                    {
                        Mohadarat.IsVisible = false;
                        lblmohadarat.IsVisible = false;
                        linemohadarat.IsVisible = false;
                    }
                    // This is the same pattern for taiseer.db and its row.
                    if (chk_taiseer.IsChecked)
                    {
                        taiseer.IsVisible = true;
                        lbltaiseer.IsVisible = true;
                        linetaiseer.IsVisible = true;
                        if (type_search == 2)
                        {
                            dbname = "taiseer.db";
                            tafseer_DB = new tafseer_db(dbname);
                            if (tafseer_DB.GetSearchTafseer(txtSearch.Text).Count != 0)
                            {
                                taiseer.Text = "عدد نتائج البحث : " + tafseer_DB.GetSearchTafseer(txtSearch.Text).Count;
                            }
                            else
                            {
                                taiseer.IsVisible = false;
                                lbltaiseer.IsVisible = false;
                                linetaiseer.IsVisible = false;
                            }
                        }
                        else
                        {
                            taiseer.Text = "إظهار النتائج في هذا الكتاب ";
                        }
                    }
                    else
                    {
                        taiseer.IsVisible = false;
                        lbltaiseer.IsVisible = false;
                        linetaiseer.IsVisible = false;
                    }
                    // This is the same pattern for tafseer_tahzeeb.db. Its checkbox, label and
                    // line use the tahzeeb names.
                    if (chk_tahzeeb.IsChecked)
                    {
                        tafseer_tahzeeb.IsVisible = true;
                        lbltahzeeb.IsVisible = true;
                        linetahzeeb.IsVisible = true;
                        if (type_search == 2)
                        {
                            dbname = "tafseer_tahzeeb.db";
                            tafseer_DB = new tafseer_db(dbname);
                            if (tafseer_DB.GetSearchTafseer(txtSearch.Text).Count != 0)
                            {
                                tafseer_tahzeeb.Text = "عدد نتائج البحث : " + tafseer_DB.GetSearchTafseer(txtSearch.Text).Count;
                            }
                            else
                            {
                                tafseer_tahzeeb.IsVisible = false;
                                lbltahzeeb.IsVisible = false;
                                linetahzeeb.IsVisible = false;
                            }
                        }
                        else
                        {
                            tafseer_tahzeeb.Text = "إظهار النتائج في هذا الكتاب ";
                        }
                    }
                    else
                    {
                        tafseer_tahzeeb.IsVisible = false;
                        lbltahzeeb.IsVisible = false;
                        linetahzeeb.IsVisible = false;
                    }
                    // This is the same pattern for kashaf.db and its row.
                    if (chk_kashaf.IsChecked)
                    {
                        kashaf.IsVisible = true;
                        lblkashaf.IsVisible = true;
                        linekashaf.IsVisible = true;
                        if (type_search == 2)
                        {
                            dbname = "kashaf.db";
                            tafseer_DB = new tafseer_db(dbname);
                            if (tafseer_DB.GetSearchTafseer(txtSearch.Text).Count != 0)
                            {
                                kashaf.Text = " عدد نتائج البحث : " + tafseer_DB.GetSearchTafseer(txtSearch.Text).Count;
                            }
                            else
                            {
                                kashaf.IsVisible = false;
                                lblkashaf.IsVisible = false;
                                linekashaf.IsVisible = false;
                            }
                        }
                        else
                        {
                            kashaf.Text = "إظهار النتائج في هذا الكتاب ";
                        }
                    }
                    else
                    {
                        kashaf.IsVisible = false;
                        lblkashaf.IsVisible = false;
                        linekashaf.IsVisible = false;
                    }
                }

            }

            // The second stage runs whatever the first stage did, including when the text is
            // empty. Modes 1 and 4 both fill the list with an aya search over Quran.db.
            if (type_search == 1 || type_search == 4)
            {

                tafseer_DB = new tafseer_db("Quran.db");
                // text_search is set again here so that mode 4, which skips the first stage's
                // assignment, also records the query.
                text_search = txtSearch.Text;
                list_search.ItemsSource = tafseer_DB.GetSearchAyaList(txtSearch.Text);
                list_search.SeparatorColor = Color.Black;
            }
            else if (type_search == 2)
            {
                // Mode 2 uses no list, so ItemsSource is left as it was from any earlier search.
                list_search.IsVisible = false;
            }
            else if(type_search == 3)
            {

                tafseer_DB = new tafseer_db("Quran.db");
                text_search = txtSearch.Text;
                // Mode 3 fills the list with a root search over Quran.db instead of the aya
                // search.
                list_search.ItemsSource = tafseer_DB.GetSearchRoot(txtSearch.Text);
                list_search.SeparatorColor = Color.Black;
            }
            // A null or empty source hides the list. The count is read through ICollection, so the
            // returned list type must implement it.
            if (list_search.ItemsSource == null || (list_search.ItemsSource as System.Collections.ICollection).Count == 0)
            {
                list_search.IsVisible = false;
            }
            else
            {
                // Only mode 4 keeps the list visible, since it was turned on in the first stage,
                // and shows its size. In modes 1 and 3 the list is filled but hidden, and results
                // are reached through the book rows instead.
                if (type_search == 4)
                {
                    // For example, twelve matching verses show the Arabic "number of search
                    // results:" followed by 12.
                    count_result.Text = "عدد نتائج البحث : " + (list_search.ItemsSource as System.Collections.ICollection).Count;
                }
                else
                {
                    list_search.IsVisible = false;
                }
            }

        }
        /// <summary>
        /// Each book tap opens List_Search for one database file. It passes the saved text_search
        /// and the current type_search, which may have changed since the last search. This handler
        /// opens masabeeh.db.
        /// </summary>
        async void Tapped_book1(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new List_Search("masabeeh.db", text_search,type_search));
        }
        /// <summary>
        /// This handler opens ghareeb.db.
        /// </summary>
        async void Tapped_book2(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new List_Search("ghareeb.db", text_search, type_search));
        }
        /// <summary>
        /// This handler opens porhan.db.
        /// </summary>
        async void Tapped_book3(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new List_Search("porhan.db", text_search, type_search));
        }
        /// <summary>
        /// This handler opens anwar_bahya.db.
        /// </summary>
        async void Tapped_book4(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new List_Search("anwar_bahya.db", text_search, type_search));
        }
        /// <summary>
        /// This handler opens Mohadarat.db.
        /// </summary>
        async void Tapped_book5(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new List_Search("Mohadarat.db", text_search, type_search));
        }
        /// <summary>
        /// This handler opens taiseer.db.
        /// </summary>
        async void Tapped_book6(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new List_Search("taiseer.db", text_search, type_search));
        }
        /// <summary>
        /// This handler opens tafseer_tahzeeb.db.
        /// </summary>
        async void Tapped_book7(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new List_Search("tafseer_tahzeeb.db", text_search, type_search));
        }
        /// <summary>
        /// This handler opens kashaf.db.
        /// </summary>
        async void Tapped_book8(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new List_Search("kashaf.db", text_search, type_search));
        }
        /// <summary>
        /// Sets the all-books scope and hides the checkbox panel. e.Value is not read, so the same
        /// assignments run on every change event this button raises.
        /// </summary>
        void rad_search_all_CheckedChanged(object sender, CheckedChangedEventArgs e)
        {
            type_search_all = true    ;
            panel_search_book.IsVisible = false;
        }
        /// <summary>
        /// Sets the selected-books scope and shows the checkbox panel, so the checkboxes read in
        /// Search_Clicked can be changed.
        /// </summary>
        void rad_search_notall_CheckedChanged(object sender, CheckedChangedEventArgs e)
        {
            type_search_all = false;
            panel_search_book.IsVisible = true;
        }

        /// <summary>
        /// Selects mode 1, an aya search. Each mode handler also shows the scope options and result
        /// panel, which the eraab handler hides.
        /// </summary>
        void rad_search_ayat_CheckedChanged(object sender, CheckedChangedEventArgs e)
        {
            type_search = 1;
            search_option_all.IsVisible = true;
            panel_result.IsVisible = true;
        }
        /// <summary>
        /// Selects mode 2, where books are searched one by one and their result counts are shown.
        /// </summary>
        void rad_search_tafseer_CheckedChanged(object sender, CheckedChangedEventArgs e)
        {
            type_search = 2;
            search_option_all.IsVisible = true;
            panel_result.IsVisible = true;
        }
        /// <summary>
        /// Selects mode 3, where the list is filled from a root search.
        /// </summary>
        void rad_search_root_CheckedChanged(object sender, CheckedChangedEventArgs e)
        {
            type_search = 3;
            search_option_all.IsVisible = true;
            panel_result.IsVisible = true;
        }

        /// <summary>
        /// Mode 4 hides every option panel, because its search ignores scope and book choice and
        /// shows its results in the list. type_search_all is left unchanged.
        /// </summary>
        void rad_eraab_CheckedChanged(object sender, CheckedChangedEventArgs e)
        {
            search_option_all.IsVisible = false;
            panel_search_book.IsVisible = false;
            panel_result.IsVisible = false;
            type_search = 4;
        }

        /// <summary>
        /// Only mode 4 acts on a tapped item. In the other modes the list is kept hidden, and a tap
        /// does nothing.
        /// </summary>
        async void list_search_ItemSelected(object sender, ItemTappedEventArgs e)
        {
            var item = e.Item;
            if (type_search == 4)
            {
                // The cast needs the tapped item to be a soraAyalist. In mode 4 the items come
                // from the aya search in Search_Clicked.
                soraAyalist item_search = (soraAyalist)item;
                // Opens the verse page for the item's _id with an empty second argument and the
                // eraab.db file.
                await Navigation.PushAsync(new Page_Ayah(item_search._id, "", "eraab.db"));
            }
        }

        /// <summary>
        /// Has no body. The checkbox states are read directly from chk_masabeeh and the others
        /// inside Search_Clicked.
        /// </summary>
        void chk_masabeeh_CheckedChanged(object sender, CheckedChangedEventArgs e)
        {
        }

        void chk_porhan_CheckedChanged(object sender, CheckedChangedEventArgs e)
        {
        }

        void chk_ghareeb_CheckedChanged(object sender, CheckedChangedEventArgs e)
        {
        }

        void chk_baheeh_CheckedChanged(object sender, CheckedChangedEventArgs e)
        {
        }

        void chk_taiseer_CheckedChanged(object sender, CheckedChangedEventArgs e)
        {
        }

        void chk_mohadarat_CheckedChanged(object sender, CheckedChangedEventArgs e)
        {
        }

        void chk_kashaf_CheckedChanged(object sender, CheckedChangedEventArgs e)
        {
        }

        /// <summary>
        /// Has no body, like the other checkbox handlers. The tahzeeb checkbox is read directly
        /// during the search.
        /// </summary>
        void chk_tahzeeb_CheckedChanged(object sender, CheckedChangedEventArgs e)
        {
        }
    }
}
