/*
 * Declares a way to get a SQLiteConnection without naming a database.
 */
using SQLite;

namespace SelteVio.database
{
    public interface ISQLite
    {
        SQLiteConnection GetConnection();
    }
}
