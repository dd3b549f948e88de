using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ZennoRen.EasyGrader.DataAccess;
using ZennoRen.EasyGrader.DataAccess.Model;
using ZennoRen.EasyGrader.Model;

namespace ZennoRen.EasyGrader.Services
{
    /// <summary>
    /// Grade scales from the store: each Scale row becomes a GradeScale, with its Band rows as
    /// GradeBands ordered by Score from highest, as GradeScale.GetBand needs.
    /// </summary>
    public class GradeScaleDataService : IGradeScaleDataService
    {
        private readonly IDataSource mDataSource;

        public GradeScaleDataService(IDataSource dataSource)
        {
            mDataSource = dataSource;
        }

        public async Task<IEnumerable<GradeScale>> Refresh()
        {
            var scales = new List<GradeScale>();
            foreach (Scale scale in await mDataSource.ScaleRepository.RetrieveAll().ConfigureAwait(false))
            {
                scales.Add(await ToGradeScale(scale).ConfigureAwait(false));
            }

            return scales;
        }

        /// <summary>
        /// The scale of the given name, or null when the store has none.
        /// </summary>
        public async Task<GradeScale> Read(string name)
        {
            Scale scale = await mDataSource.ScaleRepository.RetrieveByName(name).ConfigureAwait(false);
            return scale == null ? null : await ToGradeScale(scale).ConfigureAwait(false);
        }

        /// <summary>
        /// Removes the scales of the given name with their bands; returns how many scales went.
        /// </summary>
        public async Task<int> Delete(string name)
        {
            Scale scale = await mDataSource.ScaleRepository.RetrieveByName(name).ConfigureAwait(false);
            if (scale == null)
            {
                return 0;
            }

            await mDataSource.BandRepository.DeleteByScale(scale).ConfigureAwait(false);
            return await mDataSource.ScaleRepository.DeleteByName(name).ConfigureAwait(false);
        }

        private async Task<GradeScale> ToGradeScale(Scale scale)
        {
            List<Band> bands = await mDataSource.BandRepository.RetrieveByScale(scale).ConfigureAwait(false);
            return new GradeScale
            {
                Id = scale.Id,
                Name = scale.Name,
                UpperLimit = scale.UpperLimit,
                LowerLimit = scale.LowerLimit,
                Bands = bands.OrderByDescending(band => band.Score).Select(band => new GradeBand
                {
                    Id = band.Id,
                    Score = band.Score,
                    Grade = band.Grade,
                    Point = band.Point,
                    Description = band.Description
                }).ToList()
            };
        }
    }
}
