using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ZennoRen.Data {

    /// <summary>
    /// Data source for a given data type.
    /// </summary>
    /// <typeparam name="TEntity">Type of data provided by this data source.</typeparam>
    public interface IDataSource<TEntity> {

        /// <summary>
        /// Blocking loading of complete data collection.
        /// </summary>
        /// <returns>complete collection</returns>
        IEnumerable<TEntity> Load();

        /// <summary>
        /// Async loading of complete data collection.
        /// </summary>
        /// <returns>task for async</returns>
        Task<IEnumerable<TEntity>> LoadAsync();

    }

}
