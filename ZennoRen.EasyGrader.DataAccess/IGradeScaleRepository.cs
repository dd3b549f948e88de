/*
 * Scale repository: the generic async indexed, named repository with nothing added.
 */
using ZennoRen.Data.Repositories;
using ZennoRen.EasyGrader.DataAccess.Model;

namespace ZennoRen.EasyGrader.DataAccess
{
    public interface IGradeScaleRepository : IAsyncIndexedNamedRepository<Scale, int>
    {
    }
}
