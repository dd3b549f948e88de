using System;
using System.Collections;
using System.Collections.Generic;

using ZennoRen.Data.Model;

namespace ZennoRen.Data {

    /// <summary>
    /// Parse a formatted string into an enumerable of the given type.
    /// </summary>
    public interface IParser<T, TId> where T : IIndexedEntity<TId> {

        /// <summary>
        /// Parses a string into an enumerable of the generic type.
        /// </summary>
        /// <param name="data">source data</param>
        /// <returns>collection of data</returns>
        IEnumerable<T> Parse(String data);

    }

}
