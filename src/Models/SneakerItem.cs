using Xamarin.Forms;

namespace SelteVio.Models
{
    /// <summary>
    /// Holds one colour choice, a Xamarin.Forms colour that a view can show.
    /// </summary>
    public class SneakerColor
    {
        public Color ColorOption { get; set; }
    }

    public class Sneakers
    {
        public string Picture { get; set; }
        public string Name { get; set; }
        public string Price { get; set; }
    }
}
