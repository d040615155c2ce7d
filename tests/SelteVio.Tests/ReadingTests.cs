/*
 * Drives the reading screens end to end on the UI thread: each test opens MainPage, taps a book
 * tile, then rows of the contents and verse lists, and checks the labels, lists and switches of
 * the page that ends up on top. Row indexes given to TapRow are zero-based, while headers print
 * one-based sura and verse numbers, so sura row 0 with verse row 1 shows verse 2 of sura 1.
 * AppTest gives every test a fresh data folder, so the databases start as their scripts build them
 * and preferences such as font size and night mode start unset. A test that checks a kept setting
 * therefore moves to another page within the same test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using SelteVio.database;
using SelteVio.Models;
using SelteVio.Views;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xunit;

namespace SelteVio.Tests
{
    public class ReadingTests : AppTest
    {
        /// <summary>MainPage -> the book's tile -> sura -> verse, each by its row.</summary>
        async Task OpenVerse(string tile, int sura, int verse)
        {
            StartAtMainPage();
            await Tap(tile);
            // Both lists are named itemlist: the first TapRow hits the contents page, and the
            // second hits the verse list that has since become Current.
            await TapRow("itemlist", sura);
            await TapRow("itemlist", verse);
        }

        async Task Swipe(string name, SwipeDirection direction)
        {
            // Single fails the test if the view has no swipe recognizer for this direction, or
            // more than one.
            var view = Find<View>(Current, name);
            // Fires the recognizer as the platform would, and then settles so that the page's
            // handler can finish.
            view.GestureRecognizers.OfType<SwipeGestureRecognizer>().Single(swipe => swipe.Direction == direction).SendSwiped(view, direction);
            await Settle();
        }

        [Fact]
        public Task A_book_never_opened_leads_from_its_contents_to_the_verse_and_its_commentary() => OnUi(async () =>
        {
            StartAtMainPage();
            await Tap("masabeeh");
            // 114 rows, one for each sura in the contents list.
            Assert.Equal(114, ((List<soras>)Find<ListView>(Current, "itemlist").ItemsSource).Count);

            // Row 1 is the second sura; the sample data holds five verse rows for it, and its
            // basmalah line is filled in because it is neither sura 1 nor sura 9.
            await TapRow("itemlist", 1);
            Assert.IsType<ListAyat>(Current);
            Assert.Equal(5, ((List<soraAyalist>)Find<ListView>(Current, "itemlist").ItemsSource).Count);
            Assert.Equal("سورة البقرة", Text(Current, "header"));
            Assert.Equal("بِسْمِ اللَّهِ الرَّحْمَنِ الرَّحِيمِ", Text(Current, "basmalah"));

            await TapRow("itemlist", 0);
            Assert.IsType<Page_Ayah>(Current);
            Assert.Equal("الم", Text(Current, "ayahtxt"));
            // Contains is used here because the commentary label holds HTML font markup around the
            // verse words.
            Assert.Contains("﴿<font color='#008000'>الم</font>﴾ حروف مقطعة افتتحت بها ٢٩ سورة", Text(Current, "pagetxt"));
            Assert.Equal("المصابيح  سورة البقرة الآية 1", Text(Current, "header"));
        });

        [Fact]
        public Task The_verse_list_leaves_out_the_basmalah_for_suras_1_and_9() => OnUi(async () =>
        {
            StartAtMainPage();
            await Tap("ghareeb");
            // Row 0 is sura 1, which shows an empty basmalah label even though its list has all
            // seven verses.
            await TapRow("itemlist", 0);
            Assert.Equal("سورة الفاتحة", Text(Current, "header"));
            Assert.Equal(7, ((List<soraAyalist>)Find<ListView>(Current, "itemlist").ItemsSource).Count);
            Assert.Equal("", Text(Current, "basmalah"));

            // Back returns to the contents list, which keeps its rows, so row 8, sura 9, can be
            // tapped without tapping the tile again.
            await Back();
            await TapRow("itemlist", 8);
            Assert.Equal("سورة التوبة", Text(Current, "header"));
            Assert.Equal("", Text(Current, "basmalah"));
        });

        [Fact]
        public Task Saving_the_place_reopens_the_book_at_the_last_verse_and_not_saving_at_its_contents() => OnUi(async () =>
        {
            // Verse row 1 is verse 2; next then moves to verse 3, which is the place that gets
            // saved.
            await OpenVerse("porhan", 0, 1);
            // Setting IsToggled raises the switch's Toggled event directly, so no tap helper is
            // needed.
            Find<Switch>(Current, "save_page").IsToggled = true;
            await Click("next");
            // PopToRootAsync is awaited and then settled so that work posted while the pages
            // disappear can run before the tile is tapped.
            await Current.Navigation.PopToRootAsync();
            await Settle();

            // With a place saved, the tile skips the contents and opens Page_Ayah straight at
            // verse 3.
            await Tap("porhan");
            Assert.IsType<Page_Ayah>(Current);
            Assert.Equal("البرهان  سورة الفاتحة الآية 3", Text(Current, "header"));

            // Turning the switch off before leaving is expected to drop the saved place, so the
            // same tile then opens the contents page, Versus.
            Find<Switch>(Current, "save_page").IsToggled = false;
            await Back();
            await Tap("porhan");
            Assert.IsType<Versus>(Current);
        });

        [Fact]
        public Task Next_back_and_swipes_move_one_verse_and_back_stays_on_the_first() => OnUi(async () =>
        {
            await OpenVerse("anwar", 0, 0);
            // From verse 1, back leaves the header on verse 1.
            await Click("back");
            Assert.Equal("الأنوار البهية  سورة الفاتحة الآية 1", Text(Current, "header"));

            await Click("next");
            Assert.Equal("الْحَمْدُ لِلَّهِ رَبِّ الْعَالَمِينَ", Text(Current, "ayahtxt"));
            Assert.Contains("ثناء على الله", Text(Current, "pagetxt"));
            Assert.Equal("الأنوار البهية  سورة الفاتحة الآية 2", Text(Current, "header"));

            // A right swipe moves forward to verse 3 and a left swipe moves back to verse 2, and
            // the verse label follows along with the header.
            await Swipe("pagetxt", SwipeDirection.Right);
            Assert.Equal("الأنوار البهية  سورة الفاتحة الآية 3", Text(Current, "header"));
            await Swipe("pagetxt", SwipeDirection.Left);
            Assert.Equal("الأنوار البهية  سورة الفاتحة الآية 2", Text(Current, "header"));
            Assert.Equal("الْحَمْدُ لِلَّهِ رَبِّ الْعَالَمِينَ", Text(Current, "ayahtxt"));
        });

        [Fact]
        public Task Font_size_steps_by_two_and_is_kept_for_the_next_page() => OnUi(async () =>
        {
            await OpenVerse("mohadarat", 0, 0);
            // A single click gives 22, so in a fresh folder the size starts at 20 and moves in
            // steps of 2.
            await Click("large_font");
            Assert.Equal(22, Find<Label>(Current, "pagetxt").FontSize);

            // Next, Back to the verse list and a new row give a new Page_Ayah that still shows 22,
            // so the size outlives the page that set it.
            await Click("next");
            await Back();
            await TapRow("itemlist", 1);
            Assert.Equal(22, Find<Label>(Current, "pagetxt").FontSize);
            // Two steps down from 22 give 18.
            await Click("small_font");
            await Click("small_font");
            Assert.Equal(18, Find<Label>(Current, "pagetxt").FontSize);
        });

        [Fact]
        public Task Font_size_stays_within_10_and_150() => OnUi(async () =>
        {
            await OpenVerse("mohadarat", 0, 0);
            // Ten steps of 2 down from 20 would reach 0, but the size stops at 10.
            for (int i = 0; i < 10; i++)
                await Click("small_font");
            Assert.Equal(10, Find<Label>(Current, "pagetxt").FontSize);

            // Eighty steps up from 10 would reach 170, but the size stops at 150. This also
            // applies to the second commentary label.
            for (int i = 0; i < 80; i++)
                await Click("large_font");
            Assert.Equal(150, Find<Label>(Current, "pagetxt2").FontSize);
            // Preferences.Get rereads the stored file, so this checks the kept value under
            // font_size and not just the label.
            Assert.Equal(150, Preferences.Get("font_size", 0));
        });

        [Fact]
        public Task Settings_panel_night_mode_verse_row_and_footer() => OnUi(async () =>
        {
            await OpenVerse("taiseer", 0, 0);
            await Click("setting");
            Assert.True(Find<View>(Current, "more_setting").IsVisible);

            // Night mode recolours the labels and swaps the header image as soon as the switch
            // changes, which is why the asserts follow with no Settle.
            Find<Switch>(Current, "night").IsToggled = true;
            Assert.Equal(Color.Black, Find<Label>(Current, "pagetxt").BackgroundColor);
            Assert.Equal(Color.White, Find<Label>(Current, "ayahtxt").TextColor);
            Assert.Equal("header_night.png", ((FileImageSource)Find<Image>(Current, "imgheader").Source).File);

            // aya_top hides or shows the row that holds the verse above the commentary.
            Find<Switch>(Current, "aya_top").IsToggled = false;
            Assert.False(Find<View>(Current, "ayah").IsVisible);
            Find<Switch>(Current, "aya_top").IsToggled = true;
            Assert.True(Find<View>(Current, "ayah").IsVisible);

            // A tap on the commentary closes the settings panel and hides the footer; a second tap
            // brings the footer back.
            await Tap("pagetxt");
            Assert.False(Find<View>(Current, "more_setting").IsVisible);
            Assert.False(Find<View>(Current, "footer").IsVisible);
            await Tap("pagetxt");
            Assert.True(Find<View>(Current, "footer").IsVisible);

            // Night mode stays on for the next verse and for a page opened from a new row, where
            // the background image is also the night one.
            await Click("next");
            Assert.True(Find<Switch>(Current, "night").IsToggled);
            await Back();
            await TapRow("itemlist", 1);
            Assert.True(Find<Switch>(Current, "night").IsToggled);
            Assert.Equal("bg_nass_night.png", ((FileImageSource)Find<Image>(Current, "bg_nass").Source).File);
        });

        [Fact]
        public Task Compare_shows_a_second_commentary_for_the_same_verse_and_next_moves_both() => OnUi(async () =>
        {
            await OpenVerse("kashaf", 0, 0);
            // compare opens the second panel, and picker index 2 picks the book that
            // comparetafseer loads into pagetxt2 for the same verse.
            await Click("compare");
            Assert.True(Find<View>(Current, "panel_tafseer2").IsVisible);

            Find<Picker>(Current, "pictafseer").SelectedIndex = 2;
            await Click("comparetafseer");
            Assert.Contains("(<font color='Maroon'>المعنى</font>) ﴿<font color='#008000'>بسم الله الرحمن الرحيم</font>﴾", Text(Current, "pagetxt2"));
            Assert.Contains("والله أعلم", Text(Current, "pagetxt"));

            // Next moves both texts to verse 2: the picked book in pagetxt2 and the open book in
            // pagetxt.
            await Click("next");
            Assert.Contains("(<font color='Maroon'>المعنى</font>) ﴿<font color='#008000'>الحمد لله رب العالمين</font>﴾", Text(Current, "pagetxt2"));
            Assert.Contains("﴿<font color='#008000'>الحمد لله رب العالمين</font>﴾ ثناء على الله بصفاته الحسنى، وهو مالك الخلق ومربيهم. والله أعلم", Text(Current, "pagetxt"));
        });

        [Fact]
        public Task Browse_switches_the_main_commentary_and_header_to_the_picked_book_and_nothing_before_a_pick() => OnUi(async () =>
        {
            await OpenVerse("kashaf", 0, 1);
            await Click("compare");
            // With nothing picked, comparetafseer and browsetafseer leave the header on the open
            // book and keep the panel open.
            await Click("comparetafseer");
            await Click("browsetafseer");
            Assert.Equal("الكشاف  سورة الفاتحة الآية 2", Text(Current, "header"));
            Assert.True(Find<View>(Current, "panel_tafseer2").IsVisible);

            // After a pick, browse makes that book the main one, shown in the header and pagetxt,
            // and closes the panel.
            Find<Picker>(Current, "pictafseer").SelectedIndex = 5;
            await Click("browsetafseer");

            Assert.Equal("التيسير  سورة الفاتحة الآية 2", Text(Current, "header"));
            Assert.Contains("<font color='red'>سؤال:</font> لماذا بدأت السورة بالحمد؟<br><font color='red' style='italic'>الجواب:</font>", Text(Current, "pagetxt"));
            Assert.False(Find<View>(Current, "panel_tafseer2").IsVisible);
        });

        [Fact]
        public Task A_bookmark_added_on_the_verse_page_is_listed_and_opens_that_verse() => OnUi(async () =>
        {
            // Sura row 1 with verse row 2 is sura 2, verse 3.
            await OpenVerse("tahzeeb", 1, 2);
            await Click("bookmark");
            await Current.Navigation.PopToRootAsync();
            await Settle();

            await Tap("bookmarks");
            var marks = (List<bookmarks>)Find<ListView>(Current, "listbookmarks").ItemsSource;
            // Assert.Single expects the bookmark just added to be the only one in the fresh
            // database.
            var mark = Assert.Single(marks);
            Assert.Equal("التهذيب", mark.book_name);
            // Trim drops any whitespace around the stored passage before the prefix check.
            Assert.StartsWith("(الأحكام) ﴿الذين يؤمنون بالغيب﴾ يصدقون", mark.text.Trim());

            // Tapping the bookmark row opens Page_Ayah at the bookmarked verse.
            await TapRow("listbookmarks", 0);
            Assert.Equal("التهذيب  سورة البقرة الآية 3", Text(Current, "header"));
        });

        [Fact]
        public Task Share_hands_the_text_without_tags_with_book_sura_and_verse() => OnUi(async () =>
        {
            await OpenVerse("masabeeh", 0, 5);
            var shared = new StringWriter();
            var console = Console.Out;
            Console.SetOut(shared);
            try { await Click("share"); }
            finally { Console.SetOut(console); }

            string text = shared.ToString();
            Assert.StartsWith("مشاركة", text);
            Assert.Contains("﴿اهدنا الصراط المستقيم﴾ سؤال الثبات", text);
            Assert.Contains("المصابيح سورة الفاتحة الآية 6", text);
            // No '<' in the shared text means the HTML tags were removed before sharing.
            Assert.DoesNotContain("<", text);
        });

        [Fact]
        public Task About_shows_the_features_and_khatm_the_supplication() => OnUi(async () =>
        {
            await OpenVerse("masabeeh", 0, 0);
            // about and khatm both fill the same header and about_text labels; Back returns to the
            // verse page, where the khatm button is.
            await Click("about");
            Assert.Equal("مميزات التطبيق", Text(Current, "header"));
            Assert.StartsWith("<!doctype html>", Text(Current, "about_text"));

            await Back();
            await Click("khatm");
            Assert.Equal("دعاء ختم القرآن للامام زين العابدين", Text(Current, "header"));
            Assert.Contains("أَللّهُمَّ إِنَّكَ أَعَنْتَني عَلى خَتْمِ كِتابِكَ", Text(Current, "about_text"));
        });

        [Fact]
        public Task The_eraab_tile_shows_the_grammatical_analysis_formatted() => OnUi(async () =>
        {
            await OpenVerse("eraab", 0, 0);
            // The grammar book's page shows each word in maroon, followed by a line break and its
            // analysis in black.
            Assert.Contains("<font color='Maroon'>بسم</font><br><font color='black'>جار ومجرور", Text(Current, "pagetxt"));
            Assert.Equal("إعراب القران  سورة الفاتحة الآية 1", Text(Current, "header"));
        });

        [Fact]
        public Task The_sarf_tile_shows_the_notes_of_the_verse_and_an_empty_page_without_them() => OnUi(async () =>
        {
            // Verse row 3 is verse 4; its notes come in three labelled parts, each after the first
            // starting on a new line.
            await OpenVerse("versus", 0, 3);
            string notes = Text(Current, "pagetxt");
            Assert.Contains("<font color='Maroon'>الصرف:</font> مالك اسم فاعل", notes);
            Assert.Contains("<br><font color='Maroon'>البلاغة:</font> إضافة الملك", notes);
            Assert.Contains("<br><font color='Maroon'>الفوائد:</font> الإيمان بيوم الجزاء", notes);
            Assert.Equal("صرف وبلاغة وفوائد  سورة الفاتحة الآية 4", Text(Current, "header"));

            await Current.Navigation.PopToRootAsync();
            await Tap("versus");
            // Sura 2, verse 2 has no notes in the sample data, so the page text is empty rather
            // than missing.
            await TapRow("itemlist", 1);
            await TapRow("itemlist", 1);
            Assert.Equal("", Text(Current, "pagetxt"));
        });

        [Fact]
        public Task The_sneakers_tiles_open_their_screens_and_the_detail_page_its_swatches() => OnUi(async () =>
        {
            app = new App();
            // SneakersPage is made the root here in place of MainPage; its tiles are then checked
            // one by one, with Back between them.
            app.MainPage = new NavigationPage(new SneakersPage());
            Host.StandInPlatform.Start(app);
            await Tap("search");
            Assert.IsType<Search>(Current);
            await Back();
            await Tap("versus");
            Assert.IsType<Versus>(Current);
            await Back();
            await Tap("bookmarks");
            Assert.IsType<BookmarksPages>(Current);
            await Back();
            await Tap("about_book");
            Assert.Equal("مميزات التطبيق", Text(Current, "header"));

            // The detail page is built directly and not navigated to, so its tree is walked by
            // hand: ScrollView, Grid, then the one CollectionView.
            var detail = new SneakerDetailPage();
            var swatches = ((Grid)((ScrollView)detail.Content).Content).Children.OfType<CollectionView>().Single();
            var first = ((IEnumerable<SneakerColor>)swatches.ItemsSource).First();
            // Building the template and setting its BindingContext does for one swatch what the
            // CollectionView does for each item.
            var swatch = (StackLayout)swatches.ItemTemplate.CreateContent();
            swatch.BindingContext = first;
            Assert.Equal(first.ColorOption, ((Button)swatch.Children[0]).BackgroundColor);
            // Checking that the colour is not Default makes the equality above mean that the
            // binding took effect.
            Assert.NotEqual(Color.Default, first.ColorOption);
        });
    }
}
