/*
 * Extends the int-keyed grade scale data service with reading and deleting by scale name, and a
 * refresh that returns a sequence of scales.
 */
using ZennoRen.EasyGrader.Model;
using ZennoRen.Services.Data;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ZennoRen.EasyGrader.Services
{
    public interface IGradeScaleDataService : IDataService<int, GradeScale>
    {
        Task<GradeScale> Read(string name);

        Task<int> Delete(string name);

        Task<IEnumerable<GradeScale>> Refresh();
    }
}
