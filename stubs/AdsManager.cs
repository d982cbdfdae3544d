// Stand-in for the ads manager that fronts the ad networks (Unity Ads, AppLovin, Heyzap, AdMob): each Show…
// call prints its request, one line a network, Unity's through the Unity Ads stand-in; no ad is shown.
using UnityEngine;
using UnityEngine.Advertisements;

public class AdsManager
{
    public static readonly AdsManager Instance = new AdsManager();

    static void Request(params string[] networks)
    {
        foreach (string network in networks)
        {
            if (network == "Unity")
                Advertisement.Show();
            else
                Engine.Say("ad request " + network);
        }
    }

    public void ShowUnityAdd() => Request("Unity");
    public void ShowAppLovin() => Request("AppLovin");
    public void ShowApLovinRewardedVideo() => Request("AppLovin rewarded video");
    public void ShowHeyzappAmob() => Request("Heyzap", "AdMob");
    public void ShowUnityAdmobApplovin() => Request("Unity", "AdMob", "AppLovin");
    public void ShowUnityHeyzappApplovin() => Request("Unity", "Heyzap", "AppLovin");
}
