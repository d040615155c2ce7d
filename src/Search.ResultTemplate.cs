/*
 * Builds the row template for the search results list. Each row shows the bound verse text
 * right-to-left in the "quran" font. Under it, one horizontal line holds the verse number, the
 * sura name and sub_text. The constructor installs the template on list_search.
 */
using SQLite;
using Plugin.Share;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace SelteVio
{
    public partial class Search : ContentPage
    {


        public Search()
        {

            InitializeComponent();
            // list_search exists only after InitializeComponent runs, so this assignment has to
            // follow that call.
            list_search.ItemTemplate = CreateSearchResultTemplate();
        }

        private static DataTemplate CreateSearchResultTemplate()
        {
            // The factory runs for each cell the list creates, so every row gets its own labels.
            // Each binding resolves against that row's item by property name.
            return new DataTemplate(() =>
            {
                var ayaLabel = new Label
                {
                    FlowDirection = FlowDirection.RightToLeft,
                    FontFamily = "quran",
                    Padding = new Thickness(2)
                };
                ayaLabel.SetBinding(Label.TextProperty, "AyaDiac");

                var ayaNumLabel = new Label { TextColor = Color.LimeGreen };
                // stringFormat puts a fixed Arabic prefix before the number, so an AyaNum of 5
                // shows as that prefix followed by 5.
                ayaNumLabel.SetBinding(Label.TextProperty, "AyaNum", stringFormat: "الآية {0}");

                var soraLabel = new Label { TextColor = Color.LimeGreen };
                // A sura name is shown with " -" after it, which separates it from sub_text on the
                // same line.
                soraLabel.SetBinding(Label.TextProperty, "SoraName_ar", stringFormat: "{0} -");

                var subTextLabel = new Label
                {
                    FlowDirection = FlowDirection.RightToLeft,
                    FontFamily = "naskh"
                };
                subTextLabel.SetBinding(Label.TextProperty, "sub_text");

                var detailsLayout = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    Children = { ayaNumLabel, soraLabel, subTextLabel }
                };

                var cellLayout = new StackLayout
                {
                    Orientation = StackOrientation.Vertical,
                    Padding = new Thickness(5),
                    Children = { ayaLabel, detailsLayout }
                };

                return new ViewCell { View = cellLayout };
            });
        }
    }
}
