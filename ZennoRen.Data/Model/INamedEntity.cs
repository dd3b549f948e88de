using System;

namespace ZennoRen.Data.Model {

    /// <summary>
    /// Interface for named entities which must have unique names enforced by their repository.
    /// </summary>
    public interface INamedEntity : IEntity {

        /// <summary>
        /// Name of this named entity.
        /// </summary>
        String Name { get; set; }

    }

}
