/*
 * Stand-in for the MoPub ad SDK (not its code): no ad service is reached. It prints on standard
 * output the banner or interstitial it would show; an interstitial shows only once loaded, and
 * showing it uses it up, so it must be loaded again.
 */
using System;
using System.Collections.Generic;

public enum MoPubAdPosition { TopLeft }

public static class MoPubAds
{
    public static string _bannerAdUnitId = "banner";
    public static string _interstitialOnStartId = "interstitial-start";
    public static string _interstitialOnExit = "interstitial-exit";
    public static string _interstitialOnSelectionId = "interstitial-selection";
    public static string _interstitialOnPause = "interstitial-pause";
    public static string _interstitialOnGpEndId = "interstitial-gameplay-end";

    static readonly HashSet<string> loaded = new HashSet<string>();
    static string banner;
    static bool bannerShown;

    public static void loadAd(string adUnitId) => loaded.Add(adUnitId);

    public static void showAd(string adUnitId)
    {
        if (loaded.Remove(adUnitId)) Console.WriteLine("ad: interstitial " + adUnitId);
    }

    public static void initBanner(string adUnitId, MoPubAdPosition position) => banner = adUnitId + " at " + position;

    public static void showBanner()
    {
        if (banner == null || bannerShown) return;
        bannerShown = true;
        Console.WriteLine("ad: banner " + banner);
    }

    public static void hideBanner()
    {
        if (!bannerShown) return;
        bannerShown = false;
        Console.WriteLine("ad: banner hidden");
    }
}
