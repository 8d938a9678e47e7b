using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Each test starts the example as its own process, as the scripts keep static state for a whole
/// run, and feeds it lines. An empty line waits one frame.
/// </summary>
public class ExampleTests
{
    /// <summary>
    /// Writes every line at once and then closes standard input, so the program's ReadLine loop
    /// ends and it runs one last frame before exiting. An exception thrown in the program fails the
    /// test through the exit code check.
    /// </summary>
    static string[] Run(params string[] lines)
    {
        ProcessStartInfo info = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "Example.dll"))
        {
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
        };
        using (Process process = Process.Start(info))
        {
            process.StandardInput.Write(string.Join("\n", lines) + "\n");
            process.StandardInput.Close();
            string output = process.StandardOutput.ReadToEnd();
            process.WaitForExit();
            Assert.Equal(0, process.ExitCode);
            // Splitting on newlines leaves an empty last element after the final newline. The
            // carriage return is trimmed so lines still compare equal when the output uses Windows
            // line endings.
            return output.Split('\n').Select(l => l.TrimEnd('\r')).ToArray();
        }
    }

    // The lines of the ads that the SDK stand-ins showed, in order.
    static string[] Shown(string[] output)
    {
        return output.Where(l => l.Contains(" shown")).ToArray();
    }

    static int Count(string[] output, string line)
    {
        // Only whole lines count, so a line carrying extra text counts as zero.
        return output.Count(l => l == line);
    }

    [Fact]
    public void StartUpRequestsTheTypedIdsOnceAcrossScenes()
    {
        // Field lines set values without running a frame. The first empty line runs Start, and the
        // second runs what was queued during it, because RunFrame takes its due list before
        // calling Start. loadScene runs one more frame before the scene is rebuilt, and the empty
        // line after it starts the new scene's components.
        string[] output = Run("S_AdsSetting Admob_Interstitial int-1", "S_AdsSetting Unity_Ad_id game-1", "", "",
            "S_AdsOnClick loadScene 1", "", "S_AdsOnClick OnUnityAd");
        // Each request line is expected once in the whole run, even though a second scene is built
        // and started.
        Assert.Equal(1, Count(output, "[AdmobInterstitial]-> instantiateInterstitital ()-ID:int-1"));
        Assert.Equal(1, Count(output, "[Admobanner]-> requestbanner ()"));
        Assert.Equal(1, Count(output, "[S_AdmobNativeSmall]-> requestInterstitial ()"));
        Assert.Equal(1, Count(output, "[S_AdmobNativeLarg]-> requestInterstitial ()"));
        Assert.Equal(1, Count(output, "..............,,,,,,,,,,,,,,"));
        Assert.Equal(1, Count(output, "LOADEDINTER..."));
        Assert.Contains("LoadScene: 1", output);
        Assert.Equal(new[] { "[UnityAds] Video shown: game-1" }, Shown(output));
    }

    [Fact]
    public void StoreLinksOpenTheTypedPages()
    {
        // Split stops at three words, so a value keeps everything after the second space, and a
        // URL reaches the field or the OpenURL argument whole.
        string[] output = Run("S_AdsSetting bundle_id com.example.game", "S_AdsSetting MoreApps_id https://example.com/more",
            "S_CustomeUI OnRateUs", "S_CustomeUI OnMoreApps", "S_CustomeUI OpenURL https://example.com/page");
        Assert.Equal(new[]
        {
            "OpenURL: https://play.google.com/store/apps/details?id=com.example.game",
            "OpenURL: https://example.com/more",
            "OpenURL: https://example.com/page",
        }, output.Where(l => l.StartsWith("OpenURL: ")));
    }

    [Fact]
    public void ClicksInANewSceneStillShowAds()
    {
        string[] output = Run("S_AdsSetting Admob_Interstitial int-1", "", "", "S_AdsOnClick loadScene 1",
            "S_AdsOnClick OnAdmobInterstitial", "S_AdsOnClick OnAdmobNativeSmall");
        Assert.Equal(new[] { "[GoogleMobileAds] Interstitial shown: int-1", "[GoogleMobileAds] Native express shown: Enter Native Small id" }, Shown(output));
    }

    [Theory]
    [InlineData("Select_Banner", "Admob_Banner", "Banner")]
    [InlineData("Select_NativeLarg", "Admob_NativeLarg", "Native express")]
    public void PanelShowsOnOpenAndHidesOnClose(string select, string idField, string format)
    {
        // Select_Banner and its kind are enum fields, so Apply parses Show or Hide with
        // Enum.Parse. Open and close each run a frame and then toggle the Panel, which fires
        // OnEnable or OnDisable on its components.
        string[] output = Run("S_AdsSetting " + idField + " view-1", "S_AdsOnEnable " + select + " Show",
            "S_AdsOnDisable " + select + " Hide", "", "", "open", "close");
        string shown = "[GoogleMobileAds] " + format + " shown: view-1";
        string hidden = "[GoogleMobileAds] " + format + " hidden: view-1";
        // The ad must be shown exactly once and hidden exactly once, in that order.
        Assert.Equal(new[] { shown, hidden }, output.Where(l => l == shown || l == hidden));
    }

    [Fact]
    public void AdmobInterstitialIsRequestedAgainAfterItCloses()
    {
        // The empty line after the click runs the queued open and close of the shown ad. The frame
        // that open runs then delivers any load queued at the close, before the panel's OnEnable
        // shows again. That is why two shows and two loaded messages are expected.
        string[] output = Run("S_AdsSetting Admob_Interstitial int-1", "S_AdsOnEnable Select_Ad_Network admob_interstital", "", "",
            "S_AdsOnClick OnAdmobInterstitial", "", "open");
        Assert.Equal(2, Count(output, "[GoogleMobileAds] Interstitial shown: int-1"));
        Assert.Equal(2, Count(output, "[AdmobInterstitial]->HandleAdLoaded event received."));
    }

    [Fact]
    public void AdmobInterstitialFallsBackToApplovinWhenItFailsToLoad()
    {
        string[] output = Run("S_AdsSetting Admob_Interstitial", "", "", "S_AdsOnClick OnAdmobInterstitial");
        Assert.Contains("[AdmobInterstitial]->HandleAdFailedToLoad event received.", output);
        Assert.Equal(new[] { "[AppLovin] Interstitial shown" }, Shown(output));
    }

    [Fact]
    public void NativeSmallShowsOnClickAndHidesOnThePanel()
    {
        string[] output = Run("S_AdsSetting Admob_NativeSmall small-1", "S_AdsOnEnable Select_NativeSmall Hide", "", "",
            "S_AdsOnClick OnAdmobNativeSmall", "open");
        Assert.Equal(new[] { "[GoogleMobileAds] Native express shown: small-1", "[GoogleMobileAds] Native express hidden: small-1" },
            output.Where(l => l.EndsWith(": small-1")));
    }

    [Fact]
    public void NativeAdComponentShowsWhatItLoadedInStart()
    {
        string[] output = Run("", "", "S_AdmobNativeAds ShowNativeAd", "", "S_AdmobNativeAds ShowNativeAd", "S_AdsOnClick loadScene 1");
        Assert.Contains("Native successfuly loaded", output);
        string shown = "[GoogleMobileAds] Native express shown: ca-app-pub-0000000000000000/0000000000";
        Assert.Equal(new[] { shown, shown }, Shown(output));
        // The scene change takes the component's view with it.
        Assert.Equal(1, Count(output, "[GoogleMobileAds] Native express destroyed: ca-app-pub-0000000000000000/0000000000"));
    }

    [Fact]
    public void RewardedVideoPlaysRewardsAndPlaysTheNextOne()
    {
        string[] output = Run("S_AdsSetting Admob_RewardedVideo video-1", "", "", "S_AdsOnClick OnRewardedVideo", "",
            "S_AdsOnClick OnRewardedVideo");
        Assert.Equal(2, Count(output, "[GoogleMobileAds] Rewarded video shown: video-1"));
        Assert.Equal(2, Count(output, "User rewarded with: 10000"));
    }

    [Fact]
    public void ApplovinPreloadsFirstThenShowsAndPreloadsAfterHiding()
    {
        string[] output = Run("S_AdsOnEnable Select_Ad_Network Applovin_Interstital", "S_AdsOnClick OnApplovinAdInterstitial", "",
            "S_AdsOnClick OnApplovinAdInterstitial", "", "open");
        // The first click comes before any frame has run, so PreloadInterstitial's queued answer
        // has not arrived and "not loaded" is expected ahead of the first show.
        Assert.Equal(new[] { "not loaded", "[AppLovin] Interstitial shown", "called", "[AppLovin] Interstitial shown" },
            output.Where(l => l == "not loaded" || l == "called" || l.Contains(" shown")));
    }

    [Theory]
    [InlineData("game-1", 2)]
    [InlineData("", 0)]
    public void UnityAdPlaysOnlyWithAGameId(string gameId, int plays)
    {
        string[] output = Run("S_AdsSetting Unity_Ad_id " + gameId, "S_AdsOnEnable Select_Ad_Network Unity_Ad", "", "",
            "S_AdsOnClick OnUnityAd", "open");
        Assert.Contains(plays > 0 ? "True" : "False", output);
        Assert.Equal(plays, Count(output, "[UnityAds] Video shown: " + gameId));
    }

    [Fact]
    public void ChartboostCachesWhenNoneIsReadyAndShowsLater()
    {
        string[] output = Run("S_AdsOnEnable Select_Ad_Network Chartboost", "S_AdsOnDisable Select_Ad_Network Chartboost", "",
            "S_AdsOnClick OnChartboostInterstitial", "S_AdsOnClick OnChartboostInterstitial", "S_AdsOnClick OnChartboostInterstitial",
            "open", "close");
        Assert.Equal(3, Count(output, "[Chartboost] Interstitial shown: Default"));
    }

    [Fact]
    public void CustomAdOnClickTakesVideoThenInterstitialThenChartboost()
    {
        // The three clicks have no empty lines between them, so each click's own frame is the only
        // one run before it.
        string[] output = Run("S_AdsSetting Admob_Interstitial int-1", "S_AdsSetting Unity_Ad_id game-1", "", "",
            "S_AdsOnClick OnCustomeAd", "S_AdsOnClick OnCustomeAd", "S_AdsOnClick OnCustomeAd");
        Assert.Equal(new[] { "[UnityAds] Video shown: game-1", "[GoogleMobileAds] Interstitial shown: int-1", "[Chartboost] Interstitial shown: Default" },
            Shown(output));
    }

    [Fact]
    public void CustomAdVideoTurnFallsBackToApplovinWithNoVideo()
    {
        // Unity_Ad_id is left empty, so no video ever becomes ready and AppLovin is expected to
        // show instead.
        string[] output = Run("S_AdsSetting Unity_Ad_id", "", "", "S_AdsOnClick OnCustomeAd");
        Assert.Equal(new[] { "[AppLovin] Interstitial shown" }, Shown(output));
    }

    [Fact]
    public void CustomAdOnThePanelGivesChartboostTurnsOnOpenOnly()
    {
        string[] output = Run("S_AdsSetting Admob_Interstitial int-1", "S_AdsSetting Unity_Ad_id game-1",
            "S_AdsOnEnable Select_Ad_Network Custome", "S_AdsOnDisable Select_Ad_Network Custome", "", "",
            "open", "close", "open", "close", "open");
        // Three opens give these five reports in this fixed order, and the two closes add none.
        Assert.Equal(new[]
        {
            "[UnityAds] Video shown: game-1", "[GoogleMobileAds] Interstitial shown: int-1",
            "[UnityAds] Video shown: game-1", "[GoogleMobileAds] Interstitial shown: int-1",
            "[Chartboost] Interstitial shown: Default",
        }, Shown(output));
    }
}

/// <summary>
/// S_Applovin's rule for the events that the plug-in sends, run in this process.
/// </summary>
public class ApplovinEventTests
{
    [Fact]
    public void LoadedFlagFollowsTheLoadedFailedAndHiddenEvents()
    {
        // SendMessage reaches the handler at once, with no frame run, so each assertion sees the
        // static flag right after its event.
        GameObject ads = new GameObject("Ads");
        ads.AddComponent<S_Applovin>();
        ads.SendMessage("onAppLovinEventReceived", "LOADEDINTER");
        Assert.True(S_Applovin.InterstialLoaded);
        ads.SendMessage("onAppLovinEventReceived", "LOADINTERFAILED");
        Assert.False(S_Applovin.InterstialLoaded);
        ads.SendMessage("onAppLovinEventReceived", "LOADEDINTER");
        // HIDDENINTER clears the flag even straight after a LOADEDINTER.
        ads.SendMessage("onAppLovinEventReceived", "HIDDENINTER");
        Assert.False(S_Applovin.InterstialLoaded);
    }
}
