using SQLite;
using System;
using System.IO;

namespace ZennoRen.EasyGrader.DataAccess.SqliteNetPcl
{
    /// <summary>
    /// Builds SQLite connection strings for an in-memory or a file-backed store.
    /// </summary>
    public class ConnectionBuilder : IConnectionBuilder
    {
        private const string DefaultDataSource = "";

        private bool IsInMemory = false;

        public string DataSource { get; private set; }

        /// <summary>
        /// Both branches of this constructor mark the store as in memory. A null name gives the
        /// plain ":memory:" source. A name is put into a URI-style source string with a private
        /// cache.
        /// </summary>
        public ConnectionBuilder(string dbName=null)
        {
            if (dbName == null)
            {
                DataSource = ":memory:";
            }
            else
            {
                DataSource = string.Format("Data Source={0};Mode=Memory;Cache=Private", dbName);
            }
            IsInMemory = true;
        }

        /// <summary>
        /// File-backed form: DataSource becomes path joined with filename.
        /// </summary>
        public ConnectionBuilder(string path, string filename)
        {
            DataSource = DefaultDataSource;
            IsInMemory = false;

            InitializeDataSource(path, filename);
        }

        private void InitializeDataSource(string path, string filename)
        {
            // Empty is rejected as well as null, so Path.Combine always gets a real folder.
            if (string.IsNullOrEmpty(path))
            {
                throw new ArgumentNullException("path", "Path argument cannot be null.  A valid path must be supplied.");
            }
            if (!Directory.Exists(path))
                {
                Directory.CreateDirectory(path);
            }
            DataSource = Path.Combine(path, filename);
        }

        /// <summary>
        /// Both variants store DateTime as ticks (the false argument) and use the same date format.
        /// In-memory uses FullMutex with a private cache; a file uses a shared cache.
        /// </summary>
        public SQLiteConnectionString GetConnectionString()
        {
            if (IsInMemory)
            {
                return new SQLiteConnectionString(DataSource,
                    SQLiteOpenFlags.Create | SQLiteOpenFlags.ReadWrite | SQLiteOpenFlags.FullMutex | SQLiteOpenFlags.PrivateCache,
                    false, null, null, null, null, "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fff", true);
            }
            else
            {
                return new SQLiteConnectionString(DataSource,
                    SQLiteOpenFlags.Create | SQLiteOpenFlags.ReadWrite | SQLiteOpenFlags.SharedCache,
                    false, null, null, null, null, "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fff", true);
            }
        }
    }
}
