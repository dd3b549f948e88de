/*
 * Groups an ordered list of GradeBand objects under a name and id, and maps a numeric score to one
 * of them. GetBand scans Bands in list order and returns the first band whose Score the input
 * reaches, so bands must be listed from highest Score to lowest for the nearest band to win.
 * UpperLimit and LowerLimit appear only in the error message and are not checked against the
 * score.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using ZennoRen.Data.Model;

namespace ZennoRen.EasyGrader.Model
{
    [DebuggerDisplay("{Name}")]
    public class GradeScale : BindableBase, IIndexedNamedEntity<int>
    {
        #region Constants

        const string DefaultName = "GradeScale";
        const int DefaultUpperLimit = 100;
        const int DefaultLowerLimit = 0;
        #endregion
        #region Private Variables
        /// <summary>
        /// Separate from GradeBand's counter; each new scale takes the current value as its Id and
        /// name suffix, then increments it, so scales are named GradeScale0, GradeScale1 and so on.
        /// </summary>
        static int DefaultId;
        private int myId;
        private string myName;
        private int myUpperLimit;
        private int myLowerLimit;
        private List<GradeBand> myBands;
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
        /// Gets or sets the upper limit.
        /// </summary>
        /// <value>The upper limit.</value>
        public int UpperLimit
        {
            get
            {
                return myUpperLimit;
            }
            set
            {
                SetProperty(ref myUpperLimit, value);
            }
        }
        /// <summary>
        /// Gets or sets the lower limit.
        /// </summary>
        /// <value>The lower limit.</value>
        public int LowerLimit
        {
            get
            {
                return myLowerLimit;
            }
            set
            {
                SetProperty(ref myLowerLimit, value);
            }
        }
        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>The name.</value>
        public string Name
        {
            get
            {
                return myName;
            }
            set
            {
                SetProperty(ref myName, value);
            }
        }
        /// <summary>
        /// Gets or sets the bands.
        /// </summary>
        /// <value>The bands.</value>
        public List<GradeBand> Bands
        {
            get
            {
                return myBands;
            }
            set
            {
                SetProperty(ref myBands, value);
            }
        }
        #endregion
        #region Constructors
        public GradeScale()
        {
            myId = DefaultId;
            myName = $"{DefaultName}{DefaultId}";
            UpperLimit = DefaultUpperLimit;
            LowerLimit = DefaultLowerLimit;
            myBands = new List<GradeBand>();
            DefaultId++;
        }
        #endregion
        #region Methods
        /// <summary>
        /// Gets the band.
        /// </summary>
        /// <returns>The band.</returns>
        /// <param name="score">Score.</param>
        public GradeBand GetBand(int score)
        {
            // Example: with bands of Score 90, 80, 70, 0 in that order, a score of 85 skips the 90
            // band and returns the 80 band; if the same bands were listed 0, 70, 80, 90, the 0
            // band would be returned for every score.
            foreach (GradeBand band in Bands)
                if (score >= band.Score)
                    return band;

            // Reached when the list is empty or the score is below every band's Score, such as -5
            // when the lowest band starts at 0.
            throw new ArgumentOutOfRangeException(
                nameof(score), $"The score given '{score}' is not in range of the grading bands " +
                $"from '{LowerLimit}' to '{UpperLimit}'.");
        }
        #endregion
    }
}
