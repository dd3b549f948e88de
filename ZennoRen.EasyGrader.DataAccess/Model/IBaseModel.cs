/*
 * Lets Band and Scale be handled alike through a settable Id of type TId.
 */
namespace ZennoRen.EasyGrader.DataAccess.Model
{
    public interface IBaseModel<TId>
    {
        TId Id { get; set; }
    }
}
