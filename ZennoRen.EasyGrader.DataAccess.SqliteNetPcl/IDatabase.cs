/*
 * Gives out new connections, each built from ConnectionString.
 */
using ZennoRen.EasyGrader.DataAccess.Model;
using SQLite;

namespace ZennoRen.EasyGrader.DataAccess.SqliteNetPcl
{
    public interface IDatabase
    {
        SQLiteConnectionString ConnectionString { get; }
        SQLiteConnection GetConnection();
        /// <summary>
        /// The repositories open one for each call and close it afterwards.
        /// </summary>
        SQLiteAsyncConnection GetAsyncConnection();
    }
}
