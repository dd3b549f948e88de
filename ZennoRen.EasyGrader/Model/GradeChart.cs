using System;

using System.Collections.ObjectModel;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

using ZennoRen.EasyGrader.Services;

namespace ZennoRen.EasyGrader.Model
{
    /// <summary>
    /// A Chart of grades based upon the number of questions and a grading scale.
    /// </summary>
    // for Xamarin.Forms
    [Preserve(AllMembers = true)]
    [System.Diagnostics.DebuggerDisplay("{TotalQuestionCount}")]
    public class GradeChart : BindableBase, IDisposable
    {
        #region Constructors

        /// <summary>
        /// Creates a new instance of the <see cref="GradeChart"/> class.
        /// </summary>
        public GradeChart()
        {
            // Starts at 10 questions, so the chart opens with 11 grades (0 through 10 wrong).
            myTotalQuestionCount = StartingTotalQuestions;
            Grades = new ObservableCollection<Grade>();
            myScale = StandardGradingScales.GetStandardScale();
            myScale.PropertyChanged += Scale_PropertyChanged;
            UpdateGrades();
        }

        /// <summary>
        /// Creates a new instance of the <see cref="GradeChart"/> class.
        /// </summary>
        /// <param name="scale">
        /// The <see cref="GradeScale"/> to use when calculating grades.
        /// </param>
        public GradeChart(GradeScale scale)
        {
            myTotalQuestionCount = StartingTotalQuestions;
            Grades = new ObservableCollection<Grade>();
            myScale = scale;
            // Edits made to the scale afterwards rebuild this chart; Dispose removes this handler.
            myScale.PropertyChanged += Scale_PropertyChanged;
            UpdateGrades();
        }

        #endregion Constructors
        #region Methods

        /// <summary>
        /// When the grade scale changes this is called to ensure
        /// the Change Event are handled correctly.
        /// </summary>
        /// <param name="scale">
        ///  The grading scale to use to calculate the collection of grades.
        /// </param>
        public void ChangeScale(GradeScale scale)
        {
            // Detach from the old scale so its later changes no longer rebuild this chart.
            if (myScale != null)
                myScale.PropertyChanged -= Scale_PropertyChanged;

            myScale = scale;
            myScale.PropertyChanged += Scale_PropertyChanged;

            UpdateGrades();
        }

        /// <summary>
        /// When the grade scale changes then the grades are updated to use the new grading scale.
        /// </summary>
        /// <param name="sender">
        /// The Grade Scale that had its property changed.
        /// </param>
        /// <param name="e">
        /// Arguments for the property that changed.
        /// </param>
        private void Scale_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Any property change on the scale, whatever its name, rebuilds the whole chart.
            UpdateGrades();
        }

        /// <summary>
        /// Creates all of the grades that could occur given the total number of questions.
        /// </summary>
        protected void UpdateGrades()
        {
            // Clearing first makes each rebuild replace the grades rather than append to them.
            Grades.Clear();

            // One grade per possible wrong count, from none to all. For 10 questions this gives 11
            // grades, 0 through 10. A negative count leaves the collection empty.
            for (int i = 0; i < TotalQuestionCount + 1; i++)
            {
                //
                // Guard against a potential GradeScale change when recalculating grades.
                //
                Grade g;
                if (myScale != null)
                    g = new Grade(myScale);
                else
                    g = new Grade();

                g.TotalQuestionCount = TotalQuestionCount;
                g.IncorrectAnswerCount = i;

                Grades.Add(g);
            }

            // The collection instance never changes, but this tells bindings on Grades to re-read
            // it after a full rebuild.
            OnPropertyChanged("Grades");
        }
        #endregion Methods

        #region Members

        private const int StartingTotalQuestions = 10;

        private bool mDisposed;

        private int myTotalQuestionCount;

        private GradeScale myScale;

        #endregion Members

        #region Properties

        /// <summary>
        /// The total number of questions.
        /// </summary>
        public int TotalQuestionCount
        {
            get
            {
                return myTotalQuestionCount;
            }
            set
            {
                SetProperty(ref myTotalQuestionCount, value);
                // Rebuilds on every set, even when the value is unchanged.
                UpdateGrades();
            }
        }

        /// <summary>
        /// Gets the grades a student could get based upon the number of questions and at the time
        /// the property is retrieved the Grading Scale.
        /// </summary>
        public ObservableCollection<Grade> Grades { get; private set; }

        #endregion Properties

        #region IDisposable

        /// <summary>
        /// Release all resources used by this <see cref="GradeChart"/>.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Dispose of Unmanaged Resources held by this <see cref="GradeChart"/>.
        /// </summary>
        ~GradeChart()
        {
            Dispose(false);
        }

        protected virtual void Dispose(bool disposing)
        {
            // The scale's event keeps a reference to this chart until the handler is removed.
            myScale.PropertyChanged -= Scale_PropertyChanged;
            mDisposed = true;
        }

        #endregion IDisposable
    }
}
