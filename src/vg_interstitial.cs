using UnityEngine;

public class vg_interstitial : MonoBehaviour
{
    // The ad service's game id.
    public static string unityAdsid = "0000000";
}
