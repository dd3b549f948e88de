/*
 * Declares a single-method contract that supplies the advertising configuration object.
 */
namespace ZennoRen.Advertising;

public interface IAdConfigProvider
{
    AdConfiguration GetAdvertisingConfiguration();
}
