/*
 * Puts the band and scale repositories together behind one data source.
 */
namespace ZennoRen.EasyGrader.DataAccess
{
    public interface IDataSource
    {
        IGradeBandRepository BandRepository { get; }

        IGradeScaleRepository ScaleRepository { get; }
    }
}
