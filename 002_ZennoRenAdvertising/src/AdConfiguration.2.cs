namespace ZennoRen.Advertising
{
    /// <summary>
    /// Disabled is the first member, so a default or unset AdvertisingMode means ads are off.
    /// </summary>
    public enum AdvertisingMode
    {
        Disabled,
        Test,
        Production
    }
    /// <summary>
    /// Unknown is last, so every named network keeps the same numeric value as listed before it.
    /// </summary>
    public enum Provider
    {
        Google,
        Vungle,
        AdDuplex,
        AdsJumbo,
        Unknown
    }
    public enum AdFormat
    {
        Banner,
        Interstitial,
        InterstitialVideo,
        RewardedVideo,
        NativeAdvanced,
        NativeAdvancedVideo
    }
}
