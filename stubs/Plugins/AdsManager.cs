// Stand-in for the ad plug-in: each request is printed on one line; no ad is fetched or shown.
using UnityEngine;

public static class AdsManager
{
    public static void ShowBanner() { Host.Print("ads: ShowBanner"); }
    public static void HideBanner() { Host.Print("ads: HideBanner"); }
    public static void ShowChartboostInterstitial() { Host.Print("ads: ShowChartboostInterstitial"); }
    public static void ShowLeadboltInterstial() { Host.Print("ads: ShowLeadboltInterstial"); }
    public static void ShowHeyzapInterstitial() { Host.Print("ads: ShowHeyzapInterstitial"); }
}
