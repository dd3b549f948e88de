using System;

namespace ZennoRen.Data.Model {

    /// <summary>
    /// Base class for indexed entities which must have unique indexes enforced by their repository.
    /// </summary>
    /// <typeparam name="TId">Type of the unique index</typeparam>
    public class IndexedEntity<TId> : IIndexedEntity<TId> {

        /// <summary>
        /// Unique index.
        /// </summary>
        public TId Id {
            get { return mId; }
            set { mId = value; }
        }

        private TId mId;

        /// <summary>
        /// Constructor using the index to be applied.
        /// </summary>
        /// <param name="id">unique index</param>
        public IndexedEntity(TId id) {
            // The constructor stores the index as given, with no uniqueness check; the repository
            // enforces uniqueness.
            mId = id;
        }

        public override String ToString() {
            // A null Id falls back to the default object text, so ToString never dereferences a
            // missing index; for a value-type Id the check always passes.
            return (Id != null) ? Id.ToString() : base.ToString();
        }

    }

}
