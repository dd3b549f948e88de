/*
 * Checks the SQLite store behind LocalDataSource: seeding of a new database, that reopening keeps
 * edits, in-memory and named in-memory connections, and the create, read, update and delete
 * methods of the scale and band repositories. Each test opens grades.db3 in a folder of its own;
 * xUnit makes a new class instance per test, so the folder is fresh and Dispose deletes it,
 * ignoring IO errors.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using SQLite;
using Xunit;
using ZennoRen.EasyGrader.DataAccess.Model;
using ZennoRen.EasyGrader.DataAccess.SqliteNetPcl;

namespace EasyGrader.Tests
{
    public class StoreTests : IDisposable
    {
        private const string FileName = "grades.db3";
        /// <summary>
        /// A new Guid per instance keeps tests from sharing a database file.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());

        private LocalDataSource Open()
        {
            return new LocalDataSource(new Database(folder, FileName));
        }

        public void Dispose()
        {
            try
            {
                Directory.Delete(folder, true);
            }
            catch (IOException)
            {
            }
        }

        [Fact]
        public async Task NewDatabaseSeedsThreeScalesWithSixBandsEach()
        {
            var source = Open();

            // Three scales of six bands each give 18 bands.
            Assert.Equal(3, await source.ScaleRepository.Count());
            Assert.Equal(18, await source.BandRepository.Count());
            Assert.True(await source.ScaleRepository.ContainsName("Standard"));
            Assert.True(await source.ScaleRepository.ContainsName("Alternate"));

            var honors = await source.ScaleRepository.RetrieveByName("Honors");
            // The bands are sorted here, so the test does not depend on the order the repository
            // returns.
            var bands = (await source.BandRepository.RetrieveByScale(honors)).OrderByDescending(b => b.Score).ToList();
            Assert.Equal(new[] { 100, 94, 87, 80, 75, 0 }, bands.Select(b => b.Score));
            Assert.Equal(new[] { "A+", "A", "B", "C", "D", "F" }, bands.Select(b => b.Grade));
        }

        [Fact]
        public async Task ReopeningKeepsChangesInsteadOfSeedingAgain()
        {
            var first = Open();
            var honors = await first.ScaleRepository.RetrieveByName("Honors");
            honors.Name = "Advanced";
            Assert.Equal(1, await first.ScaleRepository.Update(honors));
            // Deleting a scale by name removes that scale only; its bands stay, so the band count
            // below is still 18.
            Assert.Equal(1, await first.ScaleRepository.DeleteByName("Alternate"));

            // Reopening the same file must not seed again; the renamed and deleted scales stay as
            // changed.
            var second = Open();

            Assert.Equal(2, await second.ScaleRepository.Count());
            Assert.Equal("Advanced", (await second.ScaleRepository.RetrieveByIndex(honors.Id)).Name);
            Assert.False(await second.ScaleRepository.ContainsName("Honors"));
            Assert.False(await second.ScaleRepository.ContainsName("Alternate"));
            Assert.Equal(18, await second.BandRepository.Count());
        }

        [Fact]
        public async Task ReopeningWithNoBandsSeedsEachScaleOnceWithItsBands()
        {
            var first = Open();
            foreach (var scale in await first.ScaleRepository.RetrieveAll())
            {
                // Only the bands go; the three scales stay.
                await first.BandRepository.DeleteByScale(scale);
            }

            var second = Open();

            // Seeding with no bands gives the existing scales their bands back without adding more
            // scales.
            Assert.Equal(3, await second.ScaleRepository.Count());
            var honors = await second.ScaleRepository.RetrieveByName("Honors");
            var bands = await second.BandRepository.RetrieveByScale(honors);
            Assert.Equal(new[] { 100, 94, 87, 80, 75, 0 }, bands.Select(b => b.Score).OrderByDescending(s => s));
        }

        [Fact]
        public async Task InMemoryDatabaseKeepsItsTablesAndSeedBetweenConnections()
        {
            // With no path the database lives in memory, yet the seeded tables are seen by the
            // repositories' later reads.
            var source = new LocalDataSource(new Database());

            Assert.Equal(3, await source.ScaleRepository.Count());
            Assert.Equal(18, await source.BandRepository.Count());
        }

        [Fact]
        public void NamedInMemoryStoreIsSharedByItsConnectionsAndMakesNoFile()
        {
            string name = Guid.NewGuid().ToString("N");
            // Both connections use one connection string built from a random name.
            SQLiteConnectionString connectionString = new ConnectionBuilder(name).GetConnectionString();

            using (var first = new SQLiteConnection(connectionString))
            using (var second = new SQLiteConnection(connectionString))
            {
                first.CreateTable<Scale>();
                // A table made on the first connection is visible to the second, so they share one
                // store.
                Assert.NotEmpty(second.GetTableInfo("Scale"));
            }

            // No file carrying the name appears in the working directory.
            Assert.Empty(Directory.GetFiles(Directory.GetCurrentDirectory(), "*" + name + "*"));
        }

        [Fact]
        public async Task ScalesAreCreatedFoundUpdatedAndDeletedByIdAndName()
        {
            var scales = Open().ScaleRepository;

            Assert.True(await scales.ContainsName("Standard"));
            Assert.False(await scales.ContainsName("Missing"));
            var standard = await scales.RetrieveByName("Standard");
            Assert.True(await scales.ContainsIndex(standard.Id));

            // Create returns the affected row count, 1.
            Assert.Equal(1, await scales.Create(new Scale { Name = "Pass", LowerLimit = 0, UpperLimit = 50 }));
            Assert.Equal(4, await scales.Count());
            var created = await scales.RetrieveByName("Pass");
            Assert.Equal(50, created.UpperLimit);

            standard.Name = "Plain";
            standard.UpperLimit = 120;
            // Update returns 1 and stores both the new name and the new limit.
            Assert.Equal(1, await scales.Update(standard));
            var read = await scales.RetrieveByIndex(standard.Id);
            Assert.Equal("Plain", read.Name);
            Assert.Equal(120, read.UpperLimit);

            Assert.Equal(1, await scales.DeleteByName("Plain"));
            // A name with no match deletes nothing and returns 0.
            Assert.Equal(0, await scales.DeleteByName("Missing"));
            Assert.False(await scales.ContainsIndex(standard.Id));
            Assert.Equal(3, await scales.Count());
        }

        [Fact]
        public async Task DeletingByScaleRemovesOnlyThatScalesBands()
        {
            var source = Open();
            var standard = await source.ScaleRepository.RetrieveByName("Standard");
            var alternate = await source.ScaleRepository.RetrieveByName("Alternate");

            var bands = await source.BandRepository.RetrieveByScaleIndex(alternate.Id);
            Assert.Equal(6, bands.Count);
            Assert.All(bands, b => Assert.Equal(alternate.Id, b.ScaleId));
            // The Alternate scale's bands run 100, 92, 84, 76, 68 and 0.
            Assert.Equal(new[] { 100, 92, 84, 76, 68, 0 }, bands.Select(b => b.Score).OrderByDescending(s => s));

            // Deleting Standard's bands returns 6 and leaves Alternate's six and all scales in
            // place: 18 - 6 = 12.
            Assert.Equal(6, await source.BandRepository.DeleteByScale(standard));
            Assert.Empty(await source.BandRepository.RetrieveByScaleIndex(standard.Id));
            Assert.Equal(6, (await source.BandRepository.RetrieveByScaleIndex(alternate.Id)).Count);
            Assert.Equal(12, await source.BandRepository.Count());
            Assert.Equal(3, await source.ScaleRepository.Count());
        }

        [Fact]
        public void EmptyPathIsRejected()
        {
            // An empty path throws ArgumentNullException naming the path parameter.
            Assert.Throws<ArgumentNullException>("path", () => new ConnectionBuilder("", "x.db3"));
        }
    }
}
