/*
 * Supplies the SQLite connection string that a database opens its connections with.
 */
using SQLite;

namespace ZennoRen.EasyGrader.DataAccess.SqliteNetPcl
{
    public interface IConnectionBuilder
    {
        SQLiteConnectionString GetConnectionString();
    }
}
