// Stand-in for the Unity Ads service and its helper scripts: an ad plays at once, is logged with its
// zone and counts as watched. No ad network is reached.
using System;
using UnityEngine;

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        public static void Initialize(string appId, bool testMode) => Debug.Log("Ads initialized for " + appId);
    }
}

public static class UnityAdsHelper
{
    public static int watched;

    public static void ShowAd(string zone, Action onComplete)
    {
        watched++;
        Debug.Log("Ad shown in zone " + zone);
        onComplete?.Invoke();
    }
}

public class ShowAdOnLoad : MonoBehaviour
{
    public string zoneID;

    private void Start() => UnityAdsHelper.ShowAd(zoneID, null);
}
