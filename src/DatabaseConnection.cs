using System;
using System.IO;
using SQLite;
using Xamarin.Forms;

[assembly: Dependency(typeof(SelteVio.DatabaseConnection))]
namespace SelteVio
{
    /// <summary>
    /// Opens the named database in the user's local application data folder; a database that is
    /// not there yet is first created from the sample script shipped as Data/&lt;name&gt;.sql.
    /// </summary>
    public class DatabaseConnection : IDatabaseConnection
    {
        public SQLiteConnection DbConnection(string dbname)
        {
            string folder = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create);
            string path = Path.Combine(folder, dbname);
            bool exists = File.Exists(path);
            var connection = new SQLiteConnection(path);
            if (!exists)
            {
                using (var script = new StreamReader(typeof(DatabaseConnection).Assembly.GetManifestResourceStream("SelteVio.Data." + dbname + ".sql")))
                {
                    SQLitePCL.raw.sqlite3_exec(connection.Handle, script.ReadToEnd());
                }
            }
            return connection;
        }
    }
}
