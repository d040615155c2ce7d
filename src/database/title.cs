/*
 * Row shape for the title table; GetAllTitle fills _id, tit and id, filtered by lvl.
 */
using SQLite;
namespace SelteVio.database
{
    public class title
    {
        [PrimaryKey, AutoIncrement]
        public int id { get; set; }
        public int _id { get; set; }
        public int lvl { get; set; }
        public string tit { get; set; }

    }
}
