using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;


namespace SelteVio
{
    /// <summary>
    /// Creates a custom label that can open a url using the system browser
    /// </summary>
    internal class HyperLinkLabel :Label
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        public HyperLinkLabel()
        {
            // Every instance opens the same fixed site, whatever Text it shows.
            this.GestureRecognizers.Add(new TapGestureRecognizer((view) => { RedirectToUrl("Http://www.quran-reader.example"); }));
        }

        /// <summary>
        /// Opens a url using the default browser of the underlying operating system
        /// </summary>
        /// <param name="url">URL to load</param>
        private static void RedirectToUrl(string url)
        {
            // Hands the link to the system browser; a malformed url makes the Uri constructor
            // throw.
            Device.OpenUri(new System.Uri(url));
        }
    }
}
