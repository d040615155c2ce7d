/*
 * Builds the page from its XAML and binds it to a new view model.
 */
using SelteVio.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SelteVio.Views
{
    public partial class SneakerDetailPage : ContentPage
    {
        public SneakerDetailPage()
        {
            InitializeComponent();
            // Each page instance gets its own view model object.
            BindingContext = new SneakersViewModel();
        }
    }
}
