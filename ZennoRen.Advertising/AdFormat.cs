/*
 * Names the ad formats, from banner and interstitial to rewarded and native video.
 */
namespace ZennoRen.Advertising
{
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
