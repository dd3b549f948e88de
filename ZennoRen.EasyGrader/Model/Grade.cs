using Xamarin.Forms.Internals;
using System;
using System.Diagnostics;
using ZennoRen.EasyGrader.Services;

namespace ZennoRen.EasyGrader.Model
{
    [DebuggerDisplay("{NumericGrade}")]
    [Preserve(AllMembers = true)]
    public class Grade : BindableBase
    {
        #region Constants

        const int StartingTotalQuestions = 10;
        const int StartingIncorrectQuestions = 0;
        const int StartingCorrectQuestions = 10;
        const int MinimumQuestions = 0;

        #endregion
        #region Private Variables

        int myCorrectAnswerCount;
        int myIncorrectAnswerCount;
        int myTotalQuestionCount;
        GradeScale myScale;

        #endregion
        #region Public Properties

        /// <summary>
        /// Gets or sets the correct answer count.
        /// </summary>
        /// <value>The correct answer count.</value>
        public int CorrectAnswerCount
        {
            get
            {
                return myCorrectAnswerCount;
            }
            set
            {
                // Accepts 0 to TotalQuestionCount inclusive, so IncorrectAnswerCount never goes
                // negative. With 10 questions, setting 7 makes the incorrect count 3.
                if (value <= myTotalQuestionCount && value >= MinimumQuestions)
                {
                    SetProperty(ref myCorrectAnswerCount, value);
                    // The backing field is set directly so the two setters do not call each other.
                    // The change is then announced under the IncorrectAnswerCount name.
                    SetProperty(ref myIncorrectAnswerCount, myTotalQuestionCount - myCorrectAnswerCount, nameof(IncorrectAnswerCount));
                    OnPropertyChanged(nameof(NumericGrade));
                    OnPropertyChanged(nameof(LetterGrade));
                }
                else
                {
                    // An out-of-range value is dropped, and the change notice makes a bound
                    // control read the old count back.
                    OnPropertyChanged(nameof(CorrectAnswerCount));
                }
            }
        }

        /// <summary>
        /// Gets or sets the incorrect answer count.
        /// </summary>
        /// <value>The incorrect answer count.</value>
        public int IncorrectAnswerCount
        {
            get
            {
                return myIncorrectAnswerCount;
            }
            set
            {
                if (value <= myTotalQuestionCount && value >= MinimumQuestions)
                {
                    SetProperty(ref myIncorrectAnswerCount, value);
                    // MinimumQuestions is 0, so this is total minus incorrect. With 10 questions
                    // and 4 incorrect, the correct count becomes 6.
                    SetProperty(ref myCorrectAnswerCount, MinimumQuestions - myIncorrectAnswerCount + myTotalQuestionCount, nameof(CorrectAnswerCount));
                    OnPropertyChanged(nameof(NumericGrade));
                    OnPropertyChanged(nameof(LetterGrade));
                }
                else
                {
                    OnPropertyChanged(nameof(IncorrectAnswerCount));
                }
            }
        }

        /// <summary>
        /// Gets or sets the total question count.
        /// </summary>
        /// <value>The total question count.</value>
        public int TotalQuestionCount
        {
            get
            {
                return myTotalQuestionCount;
            }
            set
            {
                // Zero or a negative total is ignored without any change notice. This keeps the
                // division in NumericGrade from ever having a zero divisor. The same total again,
                // as a two-way binding sends back, keeps the counts.
                if (value > 0 && SetProperty(ref myTotalQuestionCount, value))
                {
                    // A new total resets the counts to all correct and none incorrect. Any counts
                    // entered before are discarded.
                    SetProperty(ref myCorrectAnswerCount, myTotalQuestionCount, nameof(CorrectAnswerCount));
                    SetProperty(ref myIncorrectAnswerCount, MinimumQuestions, nameof(IncorrectAnswerCount));
                    OnPropertyChanged(nameof(NumericGrade));
                    OnPropertyChanged(nameof(LetterGrade));
                }
            }
        }

        /// <summary>
        /// Gets the numeric grade.
        /// </summary>
        /// <value>The numeric grade.</value>
        public int NumericGrade
        {
            get
            {
                // The decimal math keeps the fraction, and Convert.ToInt32 rounds half to even.
                // For example, 5 of 8 gives 62.5, which rounds to 62, and 7 of 8 gives 87.5, which
                // rounds to 88.
                return Convert.ToInt32(((decimal)CorrectAnswerCount / TotalQuestionCount) * 100);
            }
        }

        /// <summary>
        /// Gets the letter grade.
        /// </summary>
        /// <value>The letter grade.</value>
        public string LetterGrade
        {
            get
            {
                if (myScale == null)
                    return "";
                else
                    return myScale.GetBand(NumericGrade).Grade;
            }
        }

        #endregion
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="Grade"/> class.
        /// </summary>
        public Grade()
        {
            myTotalQuestionCount = StartingTotalQuestions;
            myIncorrectAnswerCount = StartingIncorrectQuestions;
            myCorrectAnswerCount = StartingCorrectQuestions;
            myScale = StandardGradingScales.GetStandardScale();
            // Changes to the scale raise LetterGrade, so a bound letter grade stays current when
            // the scale is edited.
            myScale.PropertyChanged += Scale_PropertyChanged;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Grade"/> class.
        /// </summary>
        public Grade(GradeScale scale)
        {
            myTotalQuestionCount = StartingTotalQuestions;
            myIncorrectAnswerCount = StartingIncorrectQuestions;
            myCorrectAnswerCount = StartingCorrectQuestions;
            myScale = scale;
            // scale must not be null, or this line throws.
            myScale.PropertyChanged += Scale_PropertyChanged;
        }

        #endregion

        /// <summary>
        /// Returns a <see cref="System.String"/> that represents the current <see cref="ZennoRen.EasyGrader.Model.Grade"/>.
        /// </summary>
        /// <returns>A <see cref="System.String"/> that represents the current <see cref="ZennoRen.EasyGrader.Model.Grade"/>.</returns>
        public override string ToString()
        {
            return $"{CorrectAnswerCount} : {NumericGrade} : {LetterGrade}";
        }

        /// <summary>
        /// Changes the scale.
        /// </summary>
        /// <param name="scale">Scale.</param>
        public void ChangeScale(GradeScale scale)
        {
            // Unhooks the old scale first. Otherwise a replaced scale would keep raising
            // LetterGrade on this grade.
            if (myScale != null)
                myScale.PropertyChanged -= Scale_PropertyChanged;

            myScale = scale;
            // A null scale throws here.
            myScale.PropertyChanged += Scale_PropertyChanged;
            OnPropertyChanged(nameof(LetterGrade));
        }
        private void Scale_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            OnPropertyChanged(nameof(LetterGrade));
        }
    }
}
