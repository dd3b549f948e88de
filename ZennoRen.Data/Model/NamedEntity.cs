using System;

using ZennoRen.Data;

namespace ZennoRen.Data.Model {

    /// <summary>
    /// Base class for named entities which must have unique names enforced by their repository.
    /// </summary>
    public class NamedEntity : INamedEntity {

        /// <summary>
        /// Name of this named entity.
        /// </summary>
        public virtual String Name {
            get { return mName; }
            set { mName = value; }
        }

        private String mName;
        
        /// <summary>
        /// Constructor using the name to be applied.
        /// </summary>
        public NamedEntity(String name) {
            // Writes the field directly rather than through the virtual Name setter, so subclass
            // overrides don't run during construction.
            mName = name;
        }

        public override String ToString() {
            // Returns Name unchanged, so ToString yields null when the name is unset. A subclass
            // that overrides Name changes this result too.
            return Name;
        }

    }

}
