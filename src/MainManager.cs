using UnityEngine;
using UnityEngine.UI;

public class MainManager : Singleton<MainManager> {
    // Use this for initialization
    void Start () {
        Singleton<SaveScore>.Instance.Initialize();
        Singleton<GameManager>.Instance.Initialize();
        Singleton<CustomizationManager>.Instance.Initialize();
        Singleton<AudioManager>.Instance.Initialize();
        Singleton<MissionManager>.Instance.Initialize();

        // The menu scene loads only after every manager above has been initialized.
        Application.LoadLevel(Constants.MENU_SCREEN_SCENE_NUMBER);
    }

    public void ShowAd()
    {
        UnityAdsHelper.ShowAd("defaultZone", null);
    }

    public void ShowAdMobAd()
    {
        ShowAd();
    }

    void onAppLovinEventReceived(string ev)
    {
        // The first three events match by substring, but the fallback runs only when the event is
        // exactly "LOADINTERFAILED". Any other event is ignored.
        if (ev.Contains("DISPLAYEDINTER"))
        {
            // An ad was shown.
        }
        else if (ev.Contains("HIDDENINTER"))
        {
            // An ad was closed.
        }
        else if (ev.Contains("LOADEDINTER"))
        {
            // An interstitial ad was successfully loaded.
            Debug.Log("loaded!");
        }
        else if (string.Equals(ev, "LOADINTERFAILED"))
        {
            // An interstitial ad failed to load.
            Debug.Log("failed!");
            ShowAdMobAd();
        }
    }

    


}
