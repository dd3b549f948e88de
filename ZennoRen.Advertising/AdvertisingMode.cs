/*
 * Names the three advertising modes: disabled, test and production.
 */
namespace ZennoRen.Advertising
{
    public enum AdvertisingMode
    {
        Disabled,
        Test,
        Production
    }
}
