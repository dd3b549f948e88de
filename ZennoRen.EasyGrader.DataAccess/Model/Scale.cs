/*
 * Mutable, bindable model of a grading scale, identified by an int Id and a Name, with an integer
 * range from LowerLimit to UpperLimit. Setters store their values through
 * BindableBase.SetProperty. A new instance starts with an empty name and the range 0 to 100.
 */
using System.Diagnostics;

namespace ZennoRen.EasyGrader.DataAccess.Model
{
    /// <summary>
    /// The debugger shows each scale by its Name rather than its Id.
    /// </summary>
    [DebuggerDisplay("{Name}")]
    public class Scale : BindableBase, Data.Model.IIndexedNamedEntity<int>, IBaseModel<int>
    {
        #region Constructors

        /// <summary>
        /// Id is not set here and stays 0, so a new scale has Id 0 until one is assigned.
        /// </summary>
        public Scale()
        {
            myName = DefaultName;
            myUpperLimit = DefaultUpperLimit;
            myLowerLimit = DefaultLowerLimit;
        }

        #endregion Constructors

        #region Properties

        public int Id
        {
            get
            {
                return myId;
            }
            set
            {
                // Setter names are string literals and must be kept matching if a property is
                // renamed.
                SetProperty(ref myId, value, "Id");
            }
        }

        public int UpperLimit
        {
            get
            {
                return myUpperLimit;
            }
            set
            {
                SetProperty(ref myUpperLimit, value, "UpperLimit");
            }
        }

        public int LowerLimit
        {
            get
            {
                return myLowerLimit;
            }
            set
            {
                SetProperty(ref myLowerLimit, value, "LowerLimit");
            }
        }

        public string Name
        {
            get
            {
                return myName;
            }
            set
            {
                SetProperty(ref myName, value, "Name");
            }
        }

        #endregion Properties

        #region FieldsPrivate

        private const string DefaultName = "";
        /// <summary>
        /// With these defaults a new scale runs from LowerLimit 0 to UpperLimit 100.
        /// </summary>
        private const int DefaultUpperLimit = 100;
        private const int DefaultLowerLimit = 0;
        private int myId;
        private int myUpperLimit;
        private int myLowerLimit;
        private string myName;

        #endregion FieldsPrivate
    }
}
