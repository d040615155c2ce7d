/*
 * Two row shapes: soralist is keyed by an auto-increment id, while soraAyalist has no key
 * attribute and is filled by tafseer_db queries that alias the Quran table's id into _id.
 */
using SQLite;
namespace SelteVio.database
{
    public class soralist
    {
        [PrimaryKey, AutoIncrement]
        public int id { get; set; }
        public string name_ar { get; set; }
        public string Ayatcount { get; set; }
    }
    public class soraAyalist
    {
        public int Id { get; set; }
        public int _id { get; set; }
        public int SoraNum { get; set; }
        public int AyaNum { get; set; }
        public string SoraName_ar { get; set; }
        public string AyaDiac { get; set; }
        public string AyaNoDiac { get; set; }
        public string SearchText { get; set; }
    }
}
