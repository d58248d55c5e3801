// Stand-in for the phone's ad SDK (ads are not rebuilt): each call prints what it would show.
using System;

public static class Ads {
    public static void ShowBanner() {
        Console.WriteLine("Ad: banner");
    }

    public static void ShowInterstitial() {
        Console.WriteLine("Ad: interstitial");
    }

    /// <summary>
    /// The video counts as watched at once, then onRewarded is called.
    /// </summary>
    public static void ShowRewardedVideo(Action onRewarded) {
        Console.WriteLine("Ad: rewarded video");
        onRewarded();
    }
}
