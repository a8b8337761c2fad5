// Stand-in for the ad service: it shows no ads, it only logs what it would do.
using UnityEngine;

public class AdsManager
{
    public static AdsManager instance = new AdsManager();

    public void ShowInterstitial()
    {
        Debug.Log("interstitial shown");
    }

    public void RequestInterstitial()
    {
        Debug.Log("interstitial requested");
    }

    public void ShowRewardBasedVideo()
    {
        Debug.Log("rewarded video shown");
    }

    public void RequestRewardBasedVideo()
    {
        Debug.Log("rewarded video requested");
    }
}
