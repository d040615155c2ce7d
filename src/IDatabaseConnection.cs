/*
 * Opens a SQLite connection for a database chosen by its name.
 */
using SQLite;

namespace SelteVio
{
    public interface IDatabaseConnection
    {
        SQLiteConnection DbConnection(string dbname);
    }
}
