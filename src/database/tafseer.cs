/*
 * Row shapes that tafseer_db fills from raw SQL: tafseer takes verses_content rows, with search
 * results aliasing docid into _id and a 150-character sub_text; advantage takes QuranAdditions
 * columns; pageText takes book rows, with search results carrying a 170-character sub_text.
 */
using SQLite;
namespace SelteVio.database
{
    public class tafseer
    {
        [PrimaryKey, AutoIncrement]
        public int id { get; set; }
        public int _id { get; set; }

        public int c0sura { get; set; }
        public int c1ayah { get; set; }
        public string c2text { get; set; }
        public string sub_text { get; set; }

    }
    public class advantage
    {
        [PrimaryKey, AutoIncrement]
        public int id { get; set; }
        public int SoraNo { get; set; }
        public int AyahNo { get; set; }
        public string Blaga { get; set; }
        public string Value { get; set; }
        public string Sarf { get; set; }
    }
    public class pageText
    {
        [PrimaryKey, AutoIncrement]
        public int id { get; set; }
        public int _id { get; set; }

        public string nass { get; set; }
        public string sub_text { get; set; }
    }
}
