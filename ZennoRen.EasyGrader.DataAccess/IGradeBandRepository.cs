/*
 * Band repository that adds lookups and deletes by scale to the generic async indexed repository.
 * Each is offered both by Scale object and by the scale's int Id.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using ZennoRen.Data.Repositories;
using ZennoRen.EasyGrader.DataAccess.Model;

namespace ZennoRen.EasyGrader.DataAccess
{
    public interface IGradeBandRepository : IAsyncIndexedRepository<Band,int>
    {
        Task<List<Band>> RetrieveByScale(Scale scale);

        Task<List<Band>> RetrieveByScaleIndex(int scaleId);

        Task<int> DeleteByScale(Scale scale);

        Task<int> DeleteByScaleIndex(int scaleId);
    }
}
