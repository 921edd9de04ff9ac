// Stand-in for the game's ad service. It shows no ad: each call prints one line that names it
// (and the ad type), so a run shows what the game asked for.
using System;

public enum AdsTypeAndDefaultSetting { Pause, levelcomplete, levelFailed, Quit }

public class AdsManager
{
    public static readonly AdsManager Instance = new AdsManager();

    static void Ask(string call) { Console.WriteLine("ad " + call); }

    public void ShowAdmobSmallBannerTopLeft() { Ask("ShowAdmobSmallBannerTopLeft"); }
    public void ShowAdmobSmallBannerTopRight() { Ask("ShowAdmobSmallBannerTopRight"); }
    public void HideAdmobSmallBannerAtTopLeft() { Ask("HideAdmobSmallBannerAtTopLeft"); }
    public void HideAdmobSmallBannerAtTopRight() { Ask("HideAdmobSmallBannerAtTopRight"); }
    public void ShowAdmobLargeBannerAtBottomLeft() { Ask("ShowAdmobLargeBannerAtBottomLeft"); }
    public void ShowAdmobLargeBannerAtBottomRight() { Ask("ShowAdmobLargeBannerAtBottomRight"); }
    public void HideAdmobLargeBannerAtBottomLeft() { Ask("HideAdmobLargeBannerAtBottomLeft"); }
    public void HideAdmobLargeBannerAtBottomRight() { Ask("HideAdmobLargeBannerAtBottomRight"); }
    public void ShowFacebookInterstitial() { Ask("ShowFacebookInterstitial"); }
    public void ShowLevelPauseCompleteQuitAds(AdsTypeAndDefaultSetting type) { Ask("ShowLevelPauseCompleteQuitAds " + type); }
    public void BackPress() { Ask("BackPress"); }
    public void BackPress1() { Ask("BackPress1"); }
}
