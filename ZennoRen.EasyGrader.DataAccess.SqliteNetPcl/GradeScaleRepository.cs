using ZennoRen.EasyGrader.DataAccess.Model;
using ZennoRen.Data.Repositories;
using SQLite;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ZennoRen.EasyGrader.DataAccess.SqliteNetPcl
{
    /// <summary>
    /// SQLite.Net PCL version of the Grading Scale repository.
    /// </summary>
    public class GradeScaleRepository : IGradeScaleRepository
    {
        /// <summary>
        /// Every method opens its own async connection and closes it once the query has finished.
        /// </summary>
        private IDatabase Database;

        public GradeScaleRepository(IDatabase database)
        {
            this.Database = database;
        }

        public async Task<bool> ContainsIndex(int id)
        {
            var connection = Database.GetAsyncConnection();
            int NumberOfRecords = await connection.Table<Scale>().Where(x => x.Id == id).CountAsync().ConfigureAwait(false);
            bool Found = (NumberOfRecords > 0);
            await connection.CloseAsync().ConfigureAwait(false);
            return Found;
        }

        /// <summary>
        /// Exact, case-sensitive equality in SQL; a null name matches nothing, because "= NULL" is
        /// never true.
        /// </summary>
        public async Task<bool> ContainsName(string name)
        {
            var connection = Database.GetAsyncConnection();
            int NumberOfRecordsFound = await connection.Table<Scale>().Where(x => x.Name == name).CountAsync().ConfigureAwait(false);
            await connection.CloseAsync().ConfigureAwait(false);
            return (NumberOfRecordsFound > 0);
        }

        /// <summary>
        /// Count of items in repository.
        /// </summary>
        /// <returns>
        /// Integer number of items.
        /// </returns>
        public async Task<int> Count()
        {
            var connection = Database.GetAsyncConnection();
            int NumberOfRecordsFound = await connection.Table<Scale>().CountAsync().ConfigureAwait(false);
            await connection.CloseAsync().ConfigureAwait(false);
            return NumberOfRecordsFound;
        }

        /// <summary>
        /// Create an item in the repository.
        /// </summary>
        /// <param name="item">
        /// Item of type T to create.
        /// </param>
        /// <returns>
        /// The number of records created.
        /// </returns>
        public async Task<int> Create(Scale item)
        {
            int NumberOfRecordsChanged = 0;
            var connection = Database.GetAsyncConnection();
            NumberOfRecordsChanged = await connection.InsertAsync(item).ConfigureAwait(false);
            await connection.CloseAsync().ConfigureAwait(false);
            return NumberOfRecordsChanged;
        }

        /// <summary>
        /// Retrieve all items in repository.
        /// </summary>
        /// <returns>
        /// List of items in repository.
        /// </returns>
        public async Task<List<Scale>> RetrieveAll()
        {
            var connection = Database.GetAsyncConnection();
            List<Scale> ItemsFound = await connection.Table<Scale>().ToListAsync().ConfigureAwait(false);
            await connection.CloseAsync().ConfigureAwait(false);
            return ItemsFound;
        }

        /// <summary>
        /// Retrieve an item by its unique ID.
        /// </summary>
        /// <param name="id">
        /// Desired item unique ID.
        /// </param>
        /// <returns>
        /// Found item of type T.
        /// </returns>
        public async Task<Scale> RetrieveByIndex(int id)
        {
            var connection = Database.GetAsyncConnection();
            Scale ItemFound = await connection.Table<Scale>().Where(x => x.Id == id).FirstOrDefaultAsync().ConfigureAwait(false);
            await connection.CloseAsync().ConfigureAwait(false);
            return ItemFound;
        }

        /// <summary>
        /// Retrieve an item by its name.
        /// </summary>
        /// <param name="name">
        /// Desired item name.
        /// </param>
        /// <returns>
        /// Found item of type T.
        /// </returns>
        public async Task<Scale> RetrieveByName(string name)
        {
            var connection = Database.GetAsyncConnection();
            // Names are not unique in the schema shown, so with duplicates only the first row
            // found is returned.
            Scale ItemFound = await connection.Table<Scale>().Where(x => x.Name == name).FirstOrDefaultAsync().ConfigureAwait(false);
            await connection.CloseAsync().ConfigureAwait(false);
            return ItemFound;
        }

        /// <summary>
        /// Update an item in the repository.
        /// </summary>
        /// <param name="item">
        /// Item of type T to update.
        /// </param>
        /// <returns>
        /// The number of records updated (0 or 1).
        /// </returns>
        public async Task<int> Update(Scale item)
        {
            var connection = Database.GetAsyncConnection();
            // Matches by primary key; 0 means no row had that Id.
            int NumberOfRecordsChanged = await connection.UpdateAsync(item).ConfigureAwait(false);
            await connection.CloseAsync().ConfigureAwait(false);

            return NumberOfRecordsChanged;
        }

        /// <summary>
        /// Deletes an item from the repository.
        /// </summary>
        /// <param name="item">
        /// Item of type T to delete.
        /// </param>
        /// <returns>
        /// The number of items deleted (0 or 1).
        /// </returns>
        public async Task<int> Delete(Scale item)
        {
            // Deletes only the Scale row. Its bands remain unless they are removed through the
            // band repository.
            return await DeleteByIndex(item.Id).ConfigureAwait(false);
        }

        /// <summary>
        /// Deletes the item from the repository by its unique ID.
        /// </summary>
        /// <param name="id">
        /// Unique ID of the item to be deleted.
        /// </param>
        /// <returns>
        /// The number of items deleted (0 or 1).
        /// </returns>
        public async Task<int> DeleteByIndex(int id)
        {
            var connection = Database.GetAsyncConnection();
            // Returns 0 for an unknown id instead of throwing.
            int NumberOfRecordsChanged = await connection.Table<Scale>().DeleteAsync(x => x.Id == id).ConfigureAwait(false);
            await connection.CloseAsync().ConfigureAwait(false);

            return NumberOfRecordsChanged;
        }

        /// <summary>
        /// Deletes the items from the repository by name.
        /// </summary>
        /// <param name="name">
        /// The name of the item to be deleted.
        /// </param>
        /// <returns>
        /// The number of items deleted.
        /// </returns>
        public async Task<int> DeleteByName(string name)
        {
            var connection = Database.GetAsyncConnection();
            // Deletes every scale with this exact name, so the count can be more than one.
            int NumberOfRecordsChanged = await connection.Table<Scale>().DeleteAsync(x => x.Name == name).ConfigureAwait(false);
            await connection.CloseAsync().ConfigureAwait(false);

            return NumberOfRecordsChanged;
        }
    }
}
