/*
 * Names the ad networks known to the advertising code, plus Unknown.
 */
namespace ZennoRen.Advertising
{
    public enum Provider
    {
        Google,
        Vungle,
        AdDuplex,
        AdsJumbo,
        Unknown
    }
}
