/*
 * Checks the search screens end to end. Tests either open Search from MainPage, choose a search
 * kind by radio button, type into txtSearch and tap the search icon, or use the search box on a
 * verse page. They then read which book rows are visible, what their captions say, and the rows of
 * list_search. Verse searches give soraAyalist rows and commentary searches give tafseer rows; _id
 * counts verses across suras, so with seven verses in sura 1, id 9 is sura 2, verse 2. Every test
 * starts on fresh databases in AppTest's temporary folder.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using SelteVio.database;
using Xamarin.Forms;
using Xunit;

namespace SelteVio.Tests
{
    public class SearchTests : AppTest
    {
        /// <summary>
        /// The caption of every book row after a verse search; the trailing space is part of the
        /// expected text.
        /// </summary>
        const string ShowResults = "إظهار النتائج في هذا الكتاب ";

        /// <summary>
        /// Names of the book rows on the search page, in the order ShownBooks checks them; some
        /// differ from MainPage's tile names, such as anwar_bahya for anwar.
        /// </summary>
        static readonly string[] Books = { "masabeeh", "ghareeb", "porhan", "anwar_bahya", "Mohadarat", "taiseer", "tafseer_tahzeeb", "kashaf" };

        /// <summary>MainPage's search icon, then the search kind, the word and the search icon.</summary>
        async Task SearchFor(string word, string kind = "rad_search_ayat")
        {
            // The first search tap is MainPage's icon; SearchAgain then taps the search page's own
            // icon, which has the same name, because Current has changed.
            StartAtMainPage();
            await Tap("search");
            Find<RadioButton>(Current, kind).IsChecked = true;
            await SearchAgain(word);
        }

        async Task SearchAgain(string word)
        {
            // On the search page txtSearch is an Entry; on the verse page it is a SearchBar with
            // the same name.
            Find<Entry>(Current, "txtSearch").Text = word;
            await Tap("search");
        }

        /// <summary>The book rows on the search page, each with its caption.</summary>
        Dictionary<string, string> ShownBooks() =>
            Books.Where(book => Find<Label>(Current, book).IsVisible).ToDictionary(book => book, book => Text(Current, book));

        /// <summary>
        /// Cast to the non-generic IList because the rows are soraAyalist or tafseer depending on
        /// the search kind.
        /// </summary>
        IList Rows(string list) => (IList)Find<ListView>(Current, list).ItemsSource;

        [Fact]
        public Task Search_in_one_book_lists_its_passages_keeps_them_when_the_box_is_cleared_and_marks_the_word() => OnUi(async () =>
        {
            StartAtMainPage();
            await Tap("masabeeh");
            await TapRow("itemlist", 0);
            await TapRow("itemlist", 0);
            // The verse page's search button opens a search limited to the open book.
            await Click("search");

            // Setting the text alone runs the search, with no tap, and counts matches in that
            // book.
            Find<SearchBar>(Current, "txtSearch").Text = "الهداية";
            Assert.Equal("عدد نتائج البحث في المصابيح : 3", Text(Current, "count_result"));
            Assert.Equal(new[] { 1, 2, 6 }, Rows("list_search").Cast<tafseer>().Select(row => row._id));

            // Clearing the box keeps the last three rows, and the list stays visible.
            Find<SearchBar>(Current, "txtSearch").Text = "";
            Assert.Equal(3, Rows("list_search").Count);
            Assert.True(Find<ListView>(Current, "list_search").IsVisible);

            // Row 2 is id 6, verse 6, and the found word is underlined in the commentary.
            await TapRow("list_search", 2);
            Assert.Equal("المصابيح  سورة الفاتحة الآية 6", Text(Current, "header"));
            Assert.Contains("<u>الهداية</u>", Text(Current, "pagetxt"));
        });

        [Fact]
        public Task Verse_search_in_all_books_opens_the_verse_with_the_word_marked_and_an_empty_search_then_every_passage() => OnUi(async () =>
        {
            await SearchFor("المستقيم");
            // A word found in every book shows all eight rows, in Books order, each with the same
            // caption.
            Assert.Equal(Books, ShownBooks().Keys);
            Assert.All(ShownBooks().Values, caption => Assert.Equal(ShowResults, caption));

            await Tap("porhan");
            Assert.Equal("نتائج البحث في البرهان", Text(Current, "header"));
            // One verse row, id 6, is sura 1, verse 6.
            var verse = Assert.IsType<soraAyalist>(Assert.Single(Rows("list_search")));
            Assert.Equal(6, verse._id);

            await TapRow("list_search", 0);
            Assert.Equal("البرهان  سورة الفاتحة الآية 6", Text(Current, "header"));
            // On the opened verse, the word is marked in red italics with an underline.
            Assert.Contains("الصراط <font color='red' style='italic'><u>المستقيم</u></font>", Text(Current, "pagetxt"));

            // An empty search keeps the rows; a book then lists all its passages, and one opens.
            await Back();
            // Two Backs: from the verse page to the result list, then to the search page.
            await Back();
            await SearchAgain("");
            await Tap("porhan");
            Assert.IsType<tafseer>(Rows("list_search")[0]);
            await TapRow("list_search", 0);
            Assert.Equal("البرهان  سورة الفاتحة الآية 1", Text(Current, "header"));
        });

        [Fact]
        public Task Verse_search_shows_no_book_for_a_word_found_nowhere_after_a_word_found_in_all() => OnUi(async () =>
        {
            await SearchFor("المستقيم");
            // The second search hides the book rows that the first one showed.
            await SearchAgain("زيتون");
            Assert.Empty(ShownBooks());
        });

        [Fact]
        public Task Commentary_search_in_all_books_shows_only_the_books_with_matches_for_each_word_and_their_counts() => OnUi(async () =>
        {
            // A commentary search shows only the books with matches, each with its count.
            await SearchFor("الهداية", "rad_search_tafseer");
            Assert.Equal(new Dictionary<string, string>
            {
                ["masabeeh"] = " عدد نتائج البحث : 3",
                ["porhan"] = " عدد نتائج البحث : 1",
                ["anwar_bahya"] = " عدد نتائج البحث : 2",
                ["taiseer"] = " عدد نتائج البحث : 3",
                ["tafseer_tahzeeb"] = " عدد نتائج البحث : 1",
            }, ShownBooks());

            // Row 2 of three is sura 2, verse 5, where the word is underlined.
            await Tap("taiseer");
            Assert.Equal(3, Rows("list_search").Count);
            await TapRow("list_search", 2);
            Assert.Equal("التيسير  سورة البقرة الآية 5", Text(Current, "header"));
            Assert.Contains("<u>الهداية</u>", Text(Current, "pagetxt"));

            await Back();
            await Back();
            // A new word is counted again, and only the one book that has it stays shown.
            await SearchAgain("التوحيد");
            Assert.Equal(new Dictionary<string, string> { ["masabeeh"] = " عدد نتائج البحث : 1" }, ShownBooks());
        });

        [Fact]
        public Task Root_search_lists_the_verses_sharing_the_word_root_in_both_suras() => OnUi(async () =>
        {
            await SearchFor("هدى", "rad_search_root");
            await Tap("kashaf");
            // Ids 6, 9 and 12 are sura 1 verse 6, and sura 2 verses 2 and 5, so row 1 opens sura
            // 2, verse 2.
            Assert.Equal(new[] { 6, 9, 12 }, Rows("list_search").Cast<soraAyalist>().Select(verse => verse._id));

            await TapRow("list_search", 1);
            Assert.Equal("الكشاف  سورة البقرة الآية 2", Text(Current, "header"));
        });

        [Fact]
        public Task Grammar_search_lists_the_verses_on_the_page_and_opens_their_analysis() => OnUi(async () =>
        {
            await SearchFor("الرحمن", "rad_eraab");
            // The grammar search hides the per-book options and result panel and shows its matches
            // straight in list_search.
            Assert.False(Find<View>(Current, "search_option_all").IsVisible);
            Assert.False(Find<View>(Current, "panel_result").IsVisible);
            Assert.True(Find<ListView>(Current, "list_search").IsVisible);
            Assert.Equal("عدد نتائج البحث : 2", Text(Current, "count_result"));

            // Row 1 is the second match, verse 3 of sura 1.
            await TapRow("list_search", 1);
            Assert.Equal("إعراب القران  سورة الفاتحة الآية 3", Text(Current, "header"));
        });

        [Fact]
        public Task Search_in_chosen_books_shows_only_ticked_books_with_matches_and_an_empty_box_changes_nothing() => OnUi(async () =>
        {
            StartAtMainPage();
            await Tap("search");
            // Choosing this kind shows the panel of book boxes to tick.
            Find<RadioButton>(Current, "rad_search_notall").IsChecked = true;
            Assert.True(Find<View>(Current, "panel_search_book").IsVisible);
            Find<CheckBox>(Current, "chk_masabeeh").IsChecked = true;
            Find<CheckBox>(Current, "chk_porhan").IsChecked = true;
            Find<CheckBox>(Current, "chk_kashaf").IsChecked = true;

            await SearchAgain("المستقيم");
            // Only ticked books that have a match are shown.
            Assert.Equal(new[] { "masabeeh", "porhan", "kashaf" }, ShownBooks().Keys);

            // Changing the search kind keeps the ticks, so only ticked books with a commentary
            // match appear.
            Find<RadioButton>(Current, "rad_search_tafseer").IsChecked = true;
            await SearchAgain("التوحيد");
            var shown = ShownBooks();
            Assert.Equal(new Dictionary<string, string> { ["masabeeh"] = " عدد نتائج البحث : 1" }, shown);

            // An empty box leaves the shown books and captions as they were.
            await SearchAgain("");
            Assert.Equal(shown, ShownBooks());
        });
    }
}
