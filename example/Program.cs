// The start: plays the engine's part, as scenes are not written.
using Bus_UI;
using UnityEngine;
using UnityEngine.UI;
using ZenmerexGames.Events;

// The start scene.
new GameObject("MainManager").AddComponent<MainManager>().gameObject.SendMessage("Start");

// The menu scene.
var ads = new GameObject("Ads").AddComponent<ShowAdOnLoad>();
ads.zoneID = "defaultZone";
ads.gameObject.SendMessage("Start");
var popup = new GameObject("FreeGoldPopup").AddComponent<FreeGoldPopup>();
popup.Canvas = new GameObject("Canvas");
popup.Canvas.SetActive(false);
popup.gameObject.SendMessage("Start");
if (popup.Canvas.activeSelf)
{
    popup.ShowVideo();
    Debug.Log("Money: " + Singleton<SaveScore>.Instance.Money);
}
var rate = new GameObject("RateGameButton");
rate.AddComponent<Button>();
rate.AddComponent<RateGameButton>();
rate.SendMessage("Start");
rate.GetComponent<Button>().onClick.Invoke();

// The loading scene, going to the scene given (2 by default; 1, the current one, restarts it).
GameManager.Instance.NextScene = args.Length > 0 ? int.Parse(args[0]) : 2;
EventSystem.Instance.AddListener<RestartEvent>(e => Debug.Log("Scene restarted"));
var screen = new GameObject("LoadingScreen").AddComponent<LoadingScreen>();
var container = new GameObject("Container");
var loading = container.AddComponent<Text>();
var tap = container.AddComponent<Text>();
tap.text = "Tap anywhere";
var button = container.AddComponent<Button>();
button.onClick.AddListener(screen.GoToScene);
Inspector.Set(screen, "loadingText", loading);
Inspector.Set(screen, "tabAnywhereText", tap);
Inspector.Set(screen, "container", container);
Inspector.Set(screen, "theLoadingScreenButton", button);
screen.gameObject.SendMessage("Start");
string shown = null;
while (!tap.enabled)
{
    Time.deltaTime = 0.1f;
    Time.time += Time.deltaTime;
    screen.gameObject.SendMessage("Update");
    if (loading.text != shown)
    {
        Debug.Log(shown = loading.text);
    }
}
Debug.Log(tap.text);
button.onClick.Invoke();
