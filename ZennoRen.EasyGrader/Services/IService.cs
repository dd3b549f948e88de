/*
 * Lets a service report whether it is initialized.
 */
namespace ZennoRen.EasyGrader.Services
{
    public interface IService
    {
        bool IsInitialized { get; }
    }
}
