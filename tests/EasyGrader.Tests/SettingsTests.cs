/*
 * Covers choosing, saving and resetting a grading scale through the settings tab, and
 * GradeScaleDataService over a fresh database file. The UI test saves a scale, restarts on the
 * same data and grades 17 of 20, which is 85, to see which letter each scale gives. The second
 * test builds its own scale with two bands and reads it back through the service.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Syncfusion.SfNumericUpDown.XForms;
using Syncfusion.SfPicker.XForms;
using Xunit;
using ZennoRen.EasyGrader.DataAccess.Model;
using ZennoRen.EasyGrader.DataAccess.SqliteNetPcl;
using ZennoRen.EasyGrader.Services;

namespace EasyGrader.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void ChosenScaleIsSavedAndGradesTheCalculator()
        {
            using var phone = new PhoneApp();
            // The picker's lines start with a space, the chosen one with an asterisk; Standard is
            // chosen at first.
            Assert.Equal(new[] { "* Standard", "  Honors", "  Alternate" }, phone.ShowTab("Settings").Where(line => line.StartsWith(" ") || line.StartsWith("*")));

            phone.Find<SfPicker>("ScalePicker").SelectedItem = "Honors";
            // Each band line reads score, grade, point and description, highest score first.
            Assert.Equal(new[] { "100 A+ 4 Excellent", "94 A 4 Very Good", "87 B 3 Good", "80 C 2 Satisfactory", "75 D 1 Unsatisfactory", "0 F 0 Unacceptable" },
                phone.Refresh().Where(line => char.IsDigit(line[0]) && line.Contains(' ')));
            phone.Button("Save").SendClicked();

            using PhoneApp restarted = phone.Restart();
            // 85 falls in Honors' 80 band, a C.
            Assert.Equal("C", GradeOf17Of20(restarted));
            restarted.ShowTab("Settings");
            Assert.Equal("Honors", restarted.Find<SfPicker>("ScalePicker").SelectedItem);

            restarted.Find<SfPicker>("ScalePicker").SelectedItem = "Alternate";
            restarted.Button("Save").SendClicked();
            restarted.ShowTab("Calc");
            // Alternate's 84 band makes 85 a B.
            Assert.Equal("B", GradeOf17Of20(restarted));

            restarted.ShowTab("Settings");
            restarted.Button("Reset to Default").SendClicked();
            // Reset selects Standard at once; the restart below shows it was stored too, and on
            // Standard 85 is again a B.
            Assert.Equal("Standard", restarted.Find<SfPicker>("ScalePicker").SelectedItem);
            using PhoneApp reset = restarted.Restart();
            Assert.Equal("B", GradeOf17Of20(reset));
            reset.ShowTab("Settings");
            Assert.Equal("Standard", reset.Find<SfPicker>("ScalePicker").SelectedItem);
        }

        [Fact]
        public async Task DataServiceGivesScalesWithBandsFromHighestScore()
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            var source = new LocalDataSource(new Database(folder, "grades.db3"));
            await source.ScaleRepository.Create(new Scale { Name = "Pass" });
            Scale pass = await source.ScaleRepository.RetrieveByName("Pass");
            await source.BandRepository.Create(new Band { ScaleId = pass.Id, Score = 0, Grade = "F", Point = 0, Description = "Fail" });
            await source.BandRepository.Create(new Band { ScaleId = pass.Id, Score = 50, Grade = "P", Point = 1, Description = "Pass" });
            var service = new GradeScaleDataService(source);

            var scale = await service.Read("Pass");
            // Bands come back highest score first though they were created lowest first.
            Assert.Equal(new[] { "50 P 1 Pass", "0 F 0 Fail" }, scale.Bands.Select(b => $"{b.Score} {b.Grade} {b.Point} {b.Description}"));
            // 64 is at or above 50, so it lands in the P band.
            Assert.Equal("P", scale.GetBand(64).Grade);
            Assert.Null(await service.Read("Missing"));
            // Refresh lists the three seeded scales ahead of the new one.
            Assert.Equal(new[] { "Standard", "Honors", "Alternate", "Pass" }, (await service.Refresh()).Select(s => s.Name));

            Assert.Equal(1, await service.Delete("Pass"));
            // A second delete finds nothing and returns 0; the first delete also removed the
            // scale's bands.
            Assert.Equal(0, await service.Delete("Pass"));
            Assert.Empty(await source.BandRepository.RetrieveByScaleIndex(pass.Id));
            Directory.Delete(folder, true);
        }

        private static string GradeOf17Of20(PhoneApp phone)
        {
            phone.Find<SfNumericUpDown>("TotalEntry").Value = 20;
            phone.Find<SfNumericUpDown>("CorrectEntry").Value = 17;
            var screen = phone.Refresh().ToList();
            // 17 of 20 is exactly 85, so no rounding affects which band is picked.
            Assert.Equal("85", screen[screen.IndexOf("Numeric Grade") + 1]);
            return screen[screen.IndexOf("Letter Grade") + 1];
        }
    }
}
