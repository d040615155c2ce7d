using System.Drawing;

namespace SelteVio.Models
{
    /// <summary>
    /// Holds one colour choice; the colour type comes from System.Drawing, not Xamarin.Forms.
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
