using ZennoRen.EasyGrader.DataAccess.Model;
using ZennoRen.Data;
using SQLite;
using System.Linq;

namespace ZennoRen.EasyGrader.DataAccess.SqliteNetPcl
{
    /// <summary>
    /// Owns the connection settings for the grading store and makes sure its tables exist and hold
    /// seed data before any repository uses it.
    /// </summary>
    public class Database: IDatabase
    {
        public SQLiteConnectionString ConnectionString { get; private set; }
        public bool IsInitialized { get; private set; }
        private SQLiteConnection MemoryConnection { get; }

        /// <summary>
        /// Parameterless form uses a ConnectionBuilder with no name, so the store is a new one in
        /// memory. It lasts while a connection to it is open, so this database keeps one open.
        /// </summary>
        public Database()
        {
            IsInitialized = false;

            var builder = new ConnectionBuilder();
            ConnectionString = builder.GetConnectionString();
            MemoryConnection = GetConnection();

            Initialize();
        }

        /// <summary>
        /// File-backed form; the folder is created if missing, and a null or empty path throws from
        /// ConnectionBuilder.
        /// </summary>
        public Database(string path, string filename)
        {
            IsInitialized = false;

            var builder = new ConnectionBuilder(path, filename);
            ConnectionString = builder.GetConnectionString();

            Initialize();
        }

        /// <summary>
        /// Runs on every construction. Tables are created only when absent, so existing data
        /// survives unless either table is empty.
        /// </summary>
        private void Initialize()
        {
            using (var connection = GetConnection())
            {
                // Create the Scale table data structure
                var scaleTableInfo = connection.GetTableInfo("Scale").ToList();
                // GetTableInfo returns no columns for a table that does not exist, so an empty
                // list means the table must be created.
                if (scaleTableInfo.Count() == 0)
                {
                    connection.CreateTable<Scale>(CreateFlags.AllImplicit | CreateFlags.AutoIncPK);
                }

                // Create the Band table data structure
                if (connection.GetTableInfo("Band").ToList().Count() == 0)
                {
                    connection.CreateTable<Band>(CreateFlags.AllImplicit | CreateFlags.AutoIncPK);
                }

                // Map the implicit Id keys also when the tables already existed, so updates by Id
                // work after a restart.
                connection.GetMapping<Scale>(CreateFlags.AllImplicit | CreateFlags.AutoIncPK);
                connection.GetMapping<Band>(CreateFlags.AllImplicit | CreateFlags.AutoIncPK);

                // Get the counts in each table
                int scaleCount = connection.Table<Scale>().Count();
                // Seeding triggers when either count is below one, so one empty table is enough to
                // reseed.
                int bandCount = connection.Table<Band>().Count();

                // Initialize tables that are empty or missing records
                if (scaleCount < 1 || bandCount < 1)
                {
                    // Delete all the bands and scales, and number them from 1 again
                    connection.DeleteAll<Band>();
                    connection.DeleteAll<Scale>();
                    connection.Execute("DELETE FROM sqlite_sequence");

                    // Create and add first scale and its bands
                    connection.Insert(new Scale { Id = 1, Name = "Standard", LowerLimit = 0, UpperLimit = 100 });
                    // AutoIncPK ignores the ids given here: scales are numbered 1 to 3 and bands 1
                    // to 18 in this order, so each ScaleId names its scale. Score is the lower
                    // bound of each band; for example, 85 on the Standard scale falls under "B"
                    // (80) because it is below 90.
                    connection.Insert(new Band { Id = 1, ScaleId = 1, Score = 100, Grade = "A+", Point = 4, Description = "Excellent" });
                    connection.Insert(new Band { Id = 2, ScaleId = 1, Score = 90, Grade = "A", Point = 4, Description = "Very Good" });
                    connection.Insert(new Band { Id = 3, ScaleId = 1, Score = 80, Grade = "B", Point = 3, Description = "Good" });
                    connection.Insert(new Band { Id = 4, ScaleId = 1, Score = 70, Grade = "C", Point = 2, Description = "Satisfactory" });
                    connection.Insert(new Band { Id = 5, ScaleId = 1, Score = 65, Grade = "D", Point = 1, Description = "Unsatisfactory" });
                    connection.Insert(new Band { Id = 6, ScaleId = 1, Score = 0, Grade = "F", Point = 0, Description = "Unacceptable" });

                    // Create and add second scale and its bands
                    connection.Insert(new Scale { Id = 2, Name = "Honors", LowerLimit = 0, UpperLimit = 100 });
                    connection.Insert(new Band { Id = 11, ScaleId = 2, Score = 100, Grade = "A+", Point = 4, Description = "Excellent" });
                    connection.Insert(new Band { Id = 12, ScaleId = 2, Score = 94, Grade = "A", Point = 4, Description = "Very Good" });
                    connection.Insert(new Band { Id = 13, ScaleId = 2, Score = 87, Grade = "B", Point = 3, Description = "Good" });
                    connection.Insert(new Band { Id = 14, ScaleId = 2, Score = 80, Grade = "C", Point = 2, Description = "Satisfactory" });
                    connection.Insert(new Band { Id = 15, ScaleId = 2, Score = 75, Grade = "D", Point = 1, Description = "Unsatisfactory" });
                    connection.Insert(new Band { Id = 16, ScaleId = 2, Score = 0, Grade = "F", Point = 0, Description = "Unacceptable" });

                    // Create and add third scale and its bands
                    connection.Insert(new Scale { Id = 3, Name = "Alternate", LowerLimit = 0, UpperLimit = 100 });
                    connection.Insert(new Band { Id = 21, ScaleId = 3, Score = 100, Grade = "A+", Point = 4, Description = "Excellent" });
                    connection.Insert(new Band { Id = 22, ScaleId = 3, Score = 92, Grade = "A", Point = 4, Description = "Very Good" });
                    connection.Insert(new Band { Id = 23, ScaleId = 3, Score = 84, Grade = "B", Point = 3, Description = "Good" });
                    connection.Insert(new Band { Id = 24, ScaleId = 3, Score = 76, Grade = "C", Point = 2, Description = "Satisfactory" });
                    connection.Insert(new Band { Id = 25, ScaleId = 3, Score = 68, Grade = "D", Point = 1, Description = "Unsatisfactory" });
                    connection.Insert(new Band { Id = 26, ScaleId = 3, Score = 0, Grade = "F", Point = 0, Description = "Unacceptable" });
                }
            }

            // Set only after seeding ends; an exception above leaves it false.
            IsInitialized = true;
        }

        /// <summary>
        /// Each call opens a new connection. Callers must dispose or close it; the repositories
        /// close theirs after each operation.
        /// </summary>
        public SQLiteConnection GetConnection()
        {
            return new SQLiteConnection(ConnectionString);
        }

        public SQLiteAsyncConnection GetAsyncConnection()
        {
            return new SQLiteAsyncConnection(ConnectionString);
        }
    }
}
