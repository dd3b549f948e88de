/*
 * Holds one step of a grading scale: the lowest Score that earns a letter Grade, plus a grade
 * Point and a Description, with every change going through SetProperty for binding.
 * GradeScale.GetBand returns the first band in its list whose Score the given score reaches, so
 * Score acts as a lower bound. Each new instance takes its Id from a counter shared by the whole
 * class.
 */
using System.Diagnostics;
using ZennoRen.Data.Model;

namespace ZennoRen.EasyGrader.Model
{
    [DebuggerDisplay("{Id}")]
    public class GradeBand : BindableBase, IIndexedEntity<int>, IBaseModel
    {
        #region Constants

        /// <summary>
        /// With Score 0, a default band matches any score of 0 or more in GetBand, so it fits as
        /// the last, catch-all band of a scale.
        /// </summary>
        const int DefaultScore = 0;
        const string DefaultGrade = "X";
        const int DefaultPoint = 0;
        const string DefaultDescription = "Default Grade Band";
        #endregion
        #region Private Variables
        /// <summary>
        /// Shared by every GradeBand and starting at 0; each constructor call hands out the current
        /// value and then increments it, so ids follow creation order within the process.
        /// </summary>
        static int DefaultId;
        int myId;
        int myScore;
        string myGrade;
        int myPoint;
        string myDescription;
        #endregion
        #region Public Properties
        /// <summary>
        /// Gets or sets the identifier.
        /// </summary>
        /// <value>The identifier.</value>
        public int Id
        {
            get
            {
                return myId;
            }
            set
            {
                SetProperty(ref myId, value);
            }
        }
        /// <summary>
        /// Gets or sets the score.
        /// </summary>
        /// <value>The score.</value>
        public int Score
        {
            get
            {
                return myScore;
            }
            set
            {
                SetProperty(ref myScore, value);
            }
        }
        /// <summary>
        /// Gets or sets the grade.
        /// </summary>
        /// <value>The grade.</value>
        public string Grade
        {
            get
            {
                return myGrade;
            }
            set
            {
                SetProperty(ref myGrade, value);
            }
        }
        /// <summary>
        /// Gets or sets the grade point.
        /// </summary>
        /// <value>The grade point.</value>
        public int Point
        {
            get
            {
                return myPoint;
            }
            set
            {
                SetProperty(ref myPoint, value);
            }
        }
        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        /// <value>The description.</value>
        public string Description
        {
            get
            {
                return myDescription;
            }
            set
            {
                SetProperty(ref myDescription, value);
            }
        }
        #endregion
        #region Constructors
        public GradeBand()
        {
            myId = DefaultId;
            myScore = DefaultScore;
            myGrade = DefaultGrade;
            myPoint = DefaultPoint;
            myDescription = DefaultDescription;
            // Incremented after the copy, so the first band gets Id 0, the second 1, and so on;
            // setting Id later does not move the counter.
            DefaultId++;
        }
        #endregion
    }
}
