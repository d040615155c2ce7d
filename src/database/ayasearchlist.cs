/*
 * Row shape with an auto-incremented id key, deriving from BaseViewModel so a row can stand where
 * that type is expected.
 */
using SQLite;
using SelteVio.ViewModels;

namespace SelteVio.database
{
    public class ayasearchlist : BaseViewModel
    {
        [PrimaryKey, AutoIncrement]
        public int id { get; set; }
        public string aya_num { get; set; }
        public string sora_num { get; set; }
        public string sora_name { get; set; }
        public string aya_diac { get; set; }
        public string aya_no_diac { get; set; }
    }
}
