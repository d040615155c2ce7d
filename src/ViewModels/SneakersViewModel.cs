using System.Collections.Generic;
using System.Linq;
using SelteVio.database;
using SelteVio.Models;
using Xamarin.Forms;

namespace SelteVio.ViewModels
{
    public class SneakersViewModel : BaseViewModel
    {
        /// <summary>
        /// Arabic sura names from Quran.db's sora_list, indexed by the sura number.
        /// </summary>
        public Dictionary<int, string> current_sura { get; } =
            new tafseer_db("Quran.db").GetAllSoras().ToDictionary(sora => sora.Id, sora => sora.Name_ar);

        /// <summary>
        /// Colour swatches that SneakerDetailPage lists.
        /// </summary>
        public List<SneakerColor> sneakerColor { get; } = new List<SneakerColor>
        {
            new SneakerColor { ColorOption = Color.FromHex("#97b8ad") },
            new SneakerColor { ColorOption = Color.FromHex("#f4c7c3") },
            new SneakerColor { ColorOption = Color.FromHex("#72301d") },
            new SneakerColor { ColorOption = Color.Black }
        };
    }
}
