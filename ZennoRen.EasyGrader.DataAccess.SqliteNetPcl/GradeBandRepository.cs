using ZennoRen.EasyGrader.DataAccess.Model;
using ZennoRen.Data.Repositories;
using SQLite;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Linq;

namespace ZennoRen.EasyGrader.DataAccess.SqliteNetPcl
{
    /// <summary>
    /// Band access. Every method opens its own async connection and closes it before returning. If
    /// an await throws first, the connection is not closed.
    /// </summary>
    public class GradeBandRepository : IGradeBandRepository
    {
        private IDatabase Database;

        public GradeBandRepository(IDatabase database)
        {
            this.Database = database;
        }

        /// <summary>
        /// True when a band with this id exists.
        /// </summary>
        public async Task<bool> ContainsIndex(int id)
        {
            var connection = Database.GetAsyncConnection();
            var NumberOfRecords = await connection.Table<Band>().Where(x => x.Id == id).CountAsync().ConfigureAwait(false);
            await connection.CloseAsync().ConfigureAwait(false);
            return (NumberOfRecords > 0);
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
            int NumberOfRecordsFound = await connection.Table<Band>().CountAsync().ConfigureAwait(false);
            await connection.CloseAsync().ConfigureAwait(false);
            return NumberOfRecordsFound;
        }

        /// <summary>
        /// Returns the number of rows inserted by InsertAsync, not the new id. Inserting a
        /// duplicate id fails with a constraint error.
        /// </summary>
        public async Task<int> Create(Band item)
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
        /// List of grade bands.
        /// </returns>
        public async Task<List<Band>> RetrieveAll()
        {
            var connection = Database.GetAsyncConnection();
            List<Band> ItemsFound = await connection.Table<Band>().ToListAsync().ConfigureAwait(false);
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
        /// Grade band found.
        /// </returns>
        public async Task<Band> RetrieveByIndex(int id)
        {
            var connection = Database.GetAsyncConnection();
            // Returns null when no band has this id.
            Band ItemFound = await connection.Table<Band>().Where(x => x.Id == id).FirstOrDefaultAsync().ConfigureAwait(false);
            await connection.CloseAsync().ConfigureAwait(false);
            return ItemFound;
        }

        /// <summary>
        /// Retrieve a list of grade bands by the grade scale.
        /// </summary>
        /// <param name="scaleItem">
        /// The grade scale to search by.
        /// </param>
        /// <returns>
        /// List of grading bands.
        /// </returns>
        public async Task<List<Band>> RetrieveByScale(Scale scaleItem)
        {
            var connection = Database.GetAsyncConnection();
            // Matches on scaleItem.Id only; a null scaleItem throws when the query is built.
            List<Band> ItemsFound = await connection.Table<Band>().Where(x => x.ScaleId == scaleItem.Id).ToListAsync().ConfigureAwait(false);
            await connection.CloseAsync().ConfigureAwait(false);
            return ItemsFound;
        }

        /// <summary>
        /// Retrieve a list of grade bands by the grade scale identifier.
        /// </summary>
        /// <param name="scaleId">
        /// The identifier of the grade scale to search by.
        /// </param>
        /// <returns>
        /// List of grading bands.
        /// </returns>
        public async Task<List<Band>> RetrieveByScaleIndex(int scaleId)
        {
            var connection = Database.GetAsyncConnection();
            List<Band> ItemsFound = await connection.Table<Band>().Where(x => x.ScaleId == scaleId).ToListAsync().ConfigureAwait(false);
            await connection.CloseAsync().ConfigureAwait(false);
            return ItemsFound;
        }

        /// <summary>
        /// Returns 0 when no row has the item's Id, so nothing is inserted for an unknown band.
        /// </summary>
        public async Task<int> Update(Band item)
        {
            int NumberOfRecordsChanged = 0;
            var connection = Database.GetAsyncConnection();
            NumberOfRecordsChanged = await connection.UpdateAsync(item).ConfigureAwait(false);
            await connection.CloseAsync().ConfigureAwait(false);

            return NumberOfRecordsChanged;
        }

        /// <summary>
        /// Delete an item.
        /// </summary>
        /// <param name="item">
        /// The item to delete.
        /// </param>
        /// <returns>
        /// The number of records affected.
        /// </returns>
        public async Task<int> Delete(Band item)
        {
            // Only the Id of the item matters; other fields are ignored.
            return await DeleteByIndex(item.Id).ConfigureAwait(false);
        }

        /// <summary>
        /// Delete an item by ID.
        /// </summary>
        /// <param name="id">
        /// The item ID.
        /// </param>
        /// <returns>
        /// The number of records affected.
        /// </returns>
        public async Task<int> DeleteByIndex(int id)
        {
            int NumberOfRecordsChanged = 0;
            var connection = Database.GetAsyncConnection();
            // Returns 0 for an unknown id instead of throwing.
            NumberOfRecordsChanged = await connection.Table<Band>().DeleteAsync(x => x.Id == id).ConfigureAwait(false);
            await connection.CloseAsync().ConfigureAwait(false);

            return NumberOfRecordsChanged;
        }

        /// <summary>
        /// Deletes the items belonging in the specified grade scale.
        /// </summary>
        /// <param name="scaleItem">
        /// The grade scale object.
        /// </param>
        /// <returns>
        /// The number of records deleted.
        /// </returns>
        public async Task<int> DeleteByScale(Scale scaleItem)
        {
            int NumberOfRecordsChanged = 0;
            var connection = Database.GetAsyncConnection();
            // Removes every band of the scale but leaves the Scale row itself in place.
            NumberOfRecordsChanged = await connection.Table<Band>().DeleteAsync(x => x.ScaleId == scaleItem.Id).ConfigureAwait(false);
            await connection.CloseAsync().ConfigureAwait(false);

            return NumberOfRecordsChanged;
        }

        /// <summary>
        /// Deletes the items belonging in the specified grade scale.
        /// </summary>
        /// <param name="id">
        /// The grade scale numeric identifier (unique ID).
        /// </param>
        /// <returns>
        /// The number of records deleted.
        /// </returns>
        public async Task<int> DeleteByScaleIndex(int id)
        {
            int NumberOfRecordsChanged = 0;
            var connection = Database.GetAsyncConnection();
            // Same as DeleteByScale but takes the scale id directly, so no Scale object is needed.
            NumberOfRecordsChanged = await connection.Table<Band>().DeleteAsync(x => x.ScaleId == id).ConfigureAwait(false);
            await connection.CloseAsync().ConfigureAwait(false);

            return NumberOfRecordsChanged;
        }
    }
}
