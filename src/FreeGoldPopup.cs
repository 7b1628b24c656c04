/*
 * Offers a rewarded video for gold at most once per calendar day, from the second launch onward; a
 * finished video adds 500 money, saves and hides the canvas.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class FreeGoldPopup : MonoBehaviour {
    public GameObject Canvas;

	// Use this for initialization
	void Start () {
        Advertisement.Initialize(vg_interstitial.unityAdsid, false);

        int counter = PlayerPrefs.GetInt("FreeGoldCounter", 0);

        // The first run only stores the counter, so the popup is skipped on it.
        if(counter==1)
        {
            int dayofyear = System.DateTime.Now.DayOfYear;
            // Only the day of year is kept, so the same date next year also counts as already
            // shown.
            if(dayofyear!=PlayerPrefs.GetInt("FreeGoldDay", -1))
            {
                Show();
            }
        }
        else
        {
            PlayerPrefs.SetInt("FreeGoldCounter", 1);
        }
	}
	
    void Show()
    {
        PlayerPrefs.SetInt("FreeGoldDay", System.DateTime.Now.DayOfYear);
        Canvas.SetActive(true);
    }

    public void ShowVideo()
    {
        UnityAdsHelper.ShowAd("rewardedVideoZone", OnComplete);
        (GameObject.FindObjectOfType(typeof(ShowAdOnLoad)) as ShowAdOnLoad).zoneID = "defaultZone";
    }

    public void OnComplete()
    {
        Singleton<SaveScore>.Instance.Money +=500;
        Singleton<SaveScore>.Instance.SaveLevelData();
        Close();
    }

    public void Close()
    {
        Canvas.SetActive(false);
    }
}
