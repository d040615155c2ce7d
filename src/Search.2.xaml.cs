using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SelteVio.Model;
using SelteVio.APIEngin;
using System.Net.Http;


namespace SelteVio
{
    public partial class Search : ContentPage
    {
       
    }
}
