/*
 * Runs raw SQL over two SQLite connections got through DependencyService: one for the database
 * named in the constructor, queried for sora_list, title, Quran, verses_content, book and
 * QuranAdditions, and one for Quran.db, which holds bookmarks. Every read returns a List that
 * sqlite-net fills by matching selected column names to properties, so aliases such as "id as _id"
 * decide which property gets a value and unselected properties keep defaults. Most text searches
 * wrap the input in % and bind it to LIKE, so they match substrings. Bookmark reads and writes go
 * only through the Quran.db connection.
 */
using System;
using System.Collections.Generic;
using SQLite;
using Xamarin.Forms;

namespace SelteVio.database
{
    public class soras
    {
        public int Id { get; set; }
        public string Name_ar { get; set; }
        public string AyatCount { get; set; }
        public string PageNum { get; set; }
        public string Type { get; set; }
        public string TypeText_ar { get; set; }
        public string SearchText { get; set; }
    }

    public class bookmarks
    {
        [PrimaryKey, AutoIncrement]
        public int id { get; set; }
        public int _id { get; set; }
        public string text { get; set; }
        public string book_name { get; set; }
        public string book_db { get; set; }
        public int type_bookmark { get; set; }

    }
    public class tafseer_db
    {

        /// <summary>
        /// dbConnection serves content queries and SaveSora; dbTafseerConnection serves only
        /// bookmarks.
        /// </summary>
        private SQLiteConnection dbConnection,dbTafseerConnection;
        public tafseer_db(string dbname)
        {
            dbConnection = DependencyService.Get<IDatabaseConnection>().DbConnection(dbname);
            dbTafseerConnection = DependencyService.Get<IDatabaseConnection>().DbConnection("Quran.db");
            // CreateTable makes the bookmarks table when absent and adds missing columns
            // otherwise, so bookmark calls work on a fresh Quran.db.
            dbTafseerConnection.CreateTable<bookmarks>();
        }

        public List<soras> GetAllSoras()
        {

            // Only three columns are read, so PageNum, Type, TypeText_ar and SearchText stay null
            // in each result.
            return dbConnection.Query<soras>("Select id,Name_ar,AyatCount From sora_list");

        }
        public List<title> GetAllTitle(int lvl)
        {

            return dbConnection.Query<title>("Select _id,tit,id From title where lvl=?", lvl);

        }

        public List<soraAyalist> GetAllAyaOfSora(string sora_num)
        {
            // Convert.ToInt32 throws FormatException for non-numeric text and turns null into 0.
            return dbConnection.Query<soraAyalist>("SELECT  id as _id,AyaDiac, SoraName_ar, SoraNum, AyaNum FROM Quran WHERE SoraNum=?", System.Convert.ToInt32(sora_num));
        }
        public List<soraAyalist> GetAyaOfSora(int id)
        {
            return dbConnection.Query<soraAyalist>("SELECT  id as _id,AyaDiac, SoraName_ar, SoraNum, AyaNum FROM Quran WHERE id=?", id);
        }

        public List<soraAyalist> GetSearchAyaList(string search_text)
        {
            string textsid = string.Format("SELECT AyaDiac, SoraName_ar, SoraNum, AyaNum, id as _id FROM Quran WHERE SearchText like ? or AyaNoDiac like ?");
            // Both placeholders get the same pattern, so "abc" becomes "%abc%" and a row matches
            // when SearchText or AyaNoDiac contains it.
            string[] args = { "%" + search_text + "%", "%" + search_text + "%" };
            return dbConnection.Query<soraAyalist>(textsid, args);

        }

        public List<tafseer> GetSearchTafseer(string search_text)
        {
            // SUBSTR keeps the first 150 characters of c2text as a preview in sub_text, and _id
            // carries docid for a later GetPageTafseer call.
            string textsid = string.Format("SELECT c0sura,c1ayah,c2text,SUBSTR(c2text,1,150) as sub_text,docid as _id FROM verses_content WHERE  c2text like ? ", search_text);
            string[] args = { "%" + search_text + "%" };
            return dbConnection.Query<tafseer>(textsid, args);

        }

        public List<pageText> GetSearchPage(string search_text)
        {
            // Only the 170-character preview and id are read, so nass stays null; GetPageText
            // loads the full nass for one id.
            string textsid = string.Format("select SUBSTR(nass,1,170) as sub_text,id  from book WHERE  nass like ? ", search_text);
            string[] args = { "%" + search_text + "%" };
            return dbConnection.Query<pageText>(textsid, args);

        }
        public List<pageText> GetPageText(int id)
        {
            string textsid = "select nass,id  from book  WHERE  id=?";
            return dbConnection.Query<pageText>(textsid, id);

        }
        public List<pageText> GetCountPage()
        {
            // Gives one entry per book row, each with only nass filled.
            string textsid = string.Format("select nass from book");
            return dbConnection.Query<pageText>(textsid);

        }
        public List<tafseer> GetPageTafseer(int id)
        {
            string textsid = "SELECT c0sura,c1ayah,c2text,docid FROM verses_content WHERE  docid=?";
            return dbConnection.Query<tafseer>(textsid, id);

        }

        public List<advantage> GetAdvantage(int ayah_no, int sora_no)
        {
            // Arguments bind in order, ayah_no to AyahNo then sora_no to SoraNo, the reverse of
            // the parameter order some callers may expect.
            string textsid = "SELECT Sarf,Blaga,Value FROM QuranAdditions WHERE  AyahNo=? and SoraNo=?";
            return dbConnection.Query<advantage>(textsid, ayah_no, sora_no);

        }

        public List<bookmarks> GetBookmarks(int typebookmark)
        {
            // text is cut to 200 characters, and id is not selected, so returned bookmarks have id
            // 0.
            string textsid = "SELECT SUBSTR(text,1,200) as text,book_name,type_bookmark,_id,book_db FROM bookmarks WHERE  type_bookmark=?";
            return dbTafseerConnection.Query<bookmarks>(textsid, typebookmark);

        }

        public List<soraAyalist> GetSearchRoot(string search_text)
        {
            // No wildcards here: the subquery collects roots of rows whose word equals the input
            // exactly, then the join pairs sorano and ayahno with SoraNum and AyaNum, so a verse
            // appears once per matching root row and may repeat.
            string textsid = string.Format("select AyaDiac,SoraName_ar,SoraNum,AyaNum,sorano,ayahno,Quran.id as _id from Quran,Quran_word_root where Quran_word_root.root in (select Quran_word_root.root from Quran_word_root where word =?) and Quran_word_root.sorano=Quran.soranum and Quran_word_root.ayahno=Quran.ayanum");
            string[] args = { search_text };
            return dbConnection.Query<soraAyalist>(textsid, args);
        }
        public int SaveSora(soras aSora)
        {
            // Insert returns the number of rows added, not the new id.
            return dbConnection.Insert(aSora);

        }

        public int SaveItem(bookmarks item)
        {
            // A nonzero id marks a stored row, so it is updated and its id returned; with id 0,
            // Insert fills item.id through AutoIncrement but returns the row count.
            if (item.id != 0)
            {
                dbTafseerConnection.Update(item);
                return item.id;
            }
            else
            {
                return dbTafseerConnection.Insert(item);

            }

        }

        /// <summary>
        /// Delete&lt;bookmarks&gt; matches the argument against the primary key id and returns the
        /// number of rows removed, 0 when none match.
        /// </summary>
        public int DeleteItem(int _id)
        {

            // Bookmarks are stored through dbTafseerConnection, keyed by id.
            return dbTafseerConnection.Delete<bookmarks>(_id);
        }
    }

}
