/*
 * Mutable, bindable model of one band within a scale. It links to its scale only through ScaleId,
 * which holds the scale's int Id. Every setter stores its value through BindableBase.SetProperty.
 * The two string fields start empty rather than null, and the int fields start at zero.
 */
using System.Diagnostics;

namespace ZennoRen.EasyGrader.DataAccess.Model
{
    /// <summary>
    /// The debugger shows each band by its Id.
    /// </summary>
    [DebuggerDisplay("{Id}")]
    public class Band : BindableBase, Data.Model.IIndexedEntity<int>, IBaseModel<int>
    {
        #region Constructors

        /// <summary>
        /// Only the strings are set here. Id, ScaleId, Score and Point keep the int default of
        /// zero, so a new band has Id 0 until one is assigned.
        /// </summary>
        public Band()
        {
            myDescription = DefaultDescription;
            myGrade = DefaultGrade;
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
                // The name passed to SetProperty is a string literal, so it must be changed by
                // hand if the property is renamed.
                SetProperty(ref myId, value, "Id");
            }
        }

        /// <summary>
        /// Same int type as Scale.Id. The band keeps no reference to the Scale object itself.
        /// </summary>
        public int ScaleId
        {
            get
            {
                return myScaleId;
            }
            set
            {
                SetProperty(ref myScaleId, value, "ScaleId");
            }
        }

        public int Score
        {
            get
            {
                return myScore;
            }
            set
            {
                SetProperty(ref myScore, value, "Score");
            }
        }

        public string Grade
        {
            get
            {
                return myGrade;
            }
            set
            {
                SetProperty(ref myGrade, value, "Grade");
            }
        }

        public int Point
        {
            get
            {
                return myPoint;
            }
            set
            {
                SetProperty(ref myPoint, value, "Point");
            }
        }

        public string Description
        {
            get
            {
                return myDescription;
            }
            set
            {
                SetProperty(ref myDescription, value, "Description");
            }
        }

        #endregion Properties

        #region Private Fields

        /// <summary>
        /// The constructor uses these empty defaults, so Grade and Description are not null on a
        /// freshly built band.
        /// </summary>
        private const string DefaultDescription = "";
        private const string DefaultGrade = "";
        private int myId;
        private int myScore;
        private string myGrade;
        private int myPoint;
        private string myDescription;
        private int myScaleId;

        #endregion Private Fields
    }
}
