using System;

namespace ZennoRen.Data.Model {
    
    /// <summary>
    /// Interface for indexed entities which must have unique indexes enforced by their repository.
    /// </summary>
    /// <typeparam name="TId">Type of the unique index</typeparam>
    public interface IIndexedEntity<TId> : IEntity {

        /// <summary>
        /// Unique index.
        /// </summary>
        TId Id { get; set; }
        
    }

}
