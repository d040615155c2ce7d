using SQLite;
namespace SelteVio.database
{
}
