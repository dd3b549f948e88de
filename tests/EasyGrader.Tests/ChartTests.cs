/*
 * Checks the chart tab, which lists one row per possible correct count as numeric grade, correct,
 * incorrect and letter, and which follows the scale saved in settings. Rows are picked out as the
 * screen lines with exactly three spaces.
 */
using System.Linq;
using Syncfusion.SfNumericUpDown.XForms;
using Syncfusion.SfPicker.XForms;
using Xunit;

namespace EasyGrader.Tests
{
    public class ChartTests
    {
        [Fact]
        public void ChartListsEveryResultOnTheSavedScale()
        {
            using var phone = new PhoneApp();
            phone.ShowTab("Chart");

            phone.Find<SfNumericUpDown>("TotalEntry").Value = 4;
            Assert.Equal(new[] { "100 4 0 A+", "75 3 1 C", "50 2 2 F", "25 1 3 F", "0 0 4 F" }, Rows(phone));

            phone.Button("10").SendClicked();
            // A total of 10 gives eleven rows, for 0 through 10 correct.
            Assert.Equal(11, Rows(phone).Length);

            phone.Find<SfNumericUpDown>("TotalEntry").Value = 4;
            phone.ShowTab("Settings");
            phone.Find<SfPicker>("ScalePicker").SelectedItem = "Honors";
            phone.Button("Save").SendClicked();
            phone.ShowTab("Chart");
            // On Honors, 75 reaches the D band instead of the standard C.
            Assert.Contains("75 3 1 D", Rows(phone));
        }

        private static string[] Rows(PhoneApp phone) => phone.Refresh().Where(line => line.Count(c => c == ' ') == 3).ToArray();
    }
}
