/*
 * Drives the grade calculator through the phone app and checks the Grade model directly. The first
 * test sets the three counters, reads the numeric and letter grade that follow their labels on the
 * refreshed screen, then restarts on the same data folder to see the counts kept. The second test
 * checks out-of-range counts and how percentages are rounded.
 */
using System.Linq;
using Syncfusion.SfNumericUpDown.XForms;
using Xamarin.Forms;
using Xunit;
using ZennoRen.EasyGrader.Model;
using ZennoRen.EasyGrader.Services;

namespace EasyGrader.Tests
{
    public class CalculatorTests
    {
        [Fact]
        public void CountsGiveTheGradeAndAreKeptAcrossRuns()
        {
            using var phone = new PhoneApp();
            var total = phone.Find<SfNumericUpDown>("TotalEntry");
            var correct = phone.Find<SfNumericUpDown>("CorrectEntry");
            var incorrect = phone.Find<SfNumericUpDown>("IncorrectEntry");

            total.Value = 8;
            correct.Value = 5;
            // 5 of 8 is 62.5, rounded half to even to 62, an F on the standard scale.
            Assert.Equal(new[] { "62", "F" }, Grades(phone));
            correct.Value = 7;
            // 7 of 8 is 87.5, which rounds to the even 88, a B.
            Assert.Equal(new[] { "88", "B" }, Grades(phone));

            total.Value = 10;
            incorrect.Value = 3;
            // Setting incorrect to 3 on a total of 10 keeps correct at 7, since 7 + 3 = 10.
            Assert.Equal(7, correct.Value);
            Assert.Equal(new[] { "70", "C" }, Grades(phone));

            phone.Button("20").SendClicked();
            // The 20 button sets the total, raising the correct counter's maximum and filling it
            // to 20.
            Assert.Equal(20, correct.Value);
            Assert.Equal(20d, correct.Maximum);
            Assert.Equal(new[] { "100", "A+" }, Grades(phone));

            // 17 of 20 leaves 3 incorrect, which the restarted app should read back.
            correct.Value = 17;
            using PhoneApp restarted = phone.Restart();
            Assert.Equal(new[] { "20", "17", "3" }, new[] { "TotalEntry", "CorrectEntry", "IncorrectEntry" }
                .Select(name => restarted.Find<SfNumericUpDown>(name).Value.ToString()));
        }

        [Fact]
        public void GradeRefusesCountsOutOfRangeAndRoundsHalfToEven()
        {
            var grade = new Grade(StandardGradingScales.GetStandardScale());

            grade.CorrectAnswerCount = 11;
            grade.IncorrectAnswerCount = -1;
            grade.TotalQuestionCount = 0;
            // None of the three assignments takes effect, so the counts stay at total 10, correct
            // 10 and incorrect 0.
            Assert.Equal((10, 10, 0), (grade.TotalQuestionCount, grade.CorrectAnswerCount, grade.IncorrectAnswerCount));

            grade.IncorrectAnswerCount = 4;
            grade.TotalQuestionCount = 10;
            // Correct follows from total minus incorrect: 10 - 4 = 6.
            Assert.Equal(6, grade.CorrectAnswerCount);

            grade.TotalQuestionCount = 8;
            grade.CorrectAnswerCount = 5;
            Assert.Equal((62, "F"), (grade.NumericGrade, grade.LetterGrade));
            grade.CorrectAnswerCount = 7;
            Assert.Equal((88, "B"), (grade.NumericGrade, grade.LetterGrade));
        }

        private static string[] Grades(PhoneApp phone)
        {
            var screen = phone.Refresh().ToList();
            // Each grade value is the screen line right after its label.
            return new[] { screen[screen.IndexOf("Numeric Grade") + 1], screen[screen.IndexOf("Letter Grade") + 1] };
        }
    }
}
