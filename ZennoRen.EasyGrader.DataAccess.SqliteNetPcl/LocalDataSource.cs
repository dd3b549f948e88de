/*
 * Groups the band and scale repositories over one database, so both read and write the same store.
 */
using ZennoRen.EasyGrader.DataAccess.Model;
using ZennoRen.Data.Repositories;

namespace ZennoRen.EasyGrader.DataAccess.SqliteNetPcl
{
    public class LocalDataSource: IDataSource
    {
        public IGradeBandRepository BandRepository { get; private set; }

        public IGradeScaleRepository ScaleRepository { get; private set; }

        public LocalDataSource(IDatabase database)
        {
            // Neither repository keeps a connection; each call opens and closes its own.
            BandRepository = new GradeBandRepository(database);
            ScaleRepository = new GradeScaleRepository(database);
        }
    }
}
