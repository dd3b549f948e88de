using System;

namespace ZennoRen.Data.Model {

    /// <summary>
    /// Base class for indexed entities which must have unique indexes and names enforced by their repository.
    /// </summary>
    public class IndexedNamedEntity<TId> : IIndexedNamedEntity<TId> {

        /// <summary>
        /// Unique index.
        /// </summary>
        public TId Id {
            get { return mId; }
            set { mId = value; }
        }

        /// <summary>
        /// Name of this named entity.
        /// </summary>
        public virtual String Name {
            get { return mName; }
            set { mName = value; }
        }

        private TId mId;
        private String mName;
        
        /// <summary>
        /// Constructor using the index and name to be applied.
        /// </summary>
        /// <param name="id">unique index</param>
        /// <param name="name">unique name</param>
        public IndexedNamedEntity(TId id, String name) {
            // Both fields are written directly, bypassing the virtual Name setter; neither value
            // is checked for uniqueness or null here.
            mId = id;
            mName = name;
        }

        public override String ToString() {
            // Uses the Id, not the Name, for ToString, so two entities with the same name but
            // different ids print differently. A null Id falls back to the default object text.
            return (Id != null) ? Id.ToString() : base.ToString();
        }

    }

}
