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
        /// Both branches of this constructor mark the store as in memory. A null name gives a new
        /// unique name. A name is put into a URI source string, which names the store in memory
        /// instead of a file.
        /// </summary>
        public ConnectionBuilder(string dbName=null)
        {
            if (dbName == null)
            {
                DataSource = string.Format("file:{0}?mode=memory", Guid.NewGuid().ToString("N"));
            }
            else
            {
                DataSource = string.Format("file:{0}?mode=memory", dbName);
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
        /// In-memory uses FullMutex with a shared cache, so all its connections see one store; a
        /// file uses a shared cache.
        /// </summary>
        public SQLiteConnectionString GetConnectionString()
        {
            if (IsInMemory)
            {
                return new SQLiteConnectionString(DataSource,
                    SQLiteOpenFlags.Create | SQLiteOpenFlags.ReadWrite | SQLiteOpenFlags.FullMutex | SQLiteOpenFlags.SharedCache | SQLiteOpenFlags.Uri,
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
