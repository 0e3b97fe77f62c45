// Stand-in for the ad service: shows no ad, only logs that an interstitial was asked for.
using UnityEngine;

public class ReklamScript
{
    public static void InsterstitialGoster()
    {
        Debug.Log("ad: interstitial");
    }
}
