using System;
using System.Collections.Generic;
using System.IO;
using Bus_UI;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using ZenmerexGames.Events;

// Singletons and PlayerPrefs are shared.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
    private readonly StringWriter log = new StringWriter();
    private readonly List<object> events = new List<object>();
    private LoadingScreen screen;
    private Text loading, tap;
    private GameObject container = new GameObject("Container");
    private Button button;

    public GameTests()
    {
        File.Delete("PlayerPrefs.txt");
        Console.SetOut(log);
        Time.time = 0;
        EventSystem.Instance.AddListener<PauseEvent>(events.Add);
        EventSystem.Instance.AddListener<RestartEvent>(events.Add);
        EventSystem.Instance.AddListener<RequestSwitchPopUpEvent>(events.Add);
    }

    private void StartLoadingScreen(int current, int next)
    {
        GameManager.Instance.CurrentScene = current;
        GameManager.Instance.NextScene = next;
        screen = new GameObject("LoadingScreen").AddComponent<LoadingScreen>();
        Inspector.Set(screen, "loadingText", loading = container.AddComponent<Text>());
        Inspector.Set(screen, "tabAnywhereText", tap = container.AddComponent<Text>());
        Inspector.Set(screen, "container", container);
        Inspector.Set(screen, "theLoadingScreenButton", button = container.AddComponent<Button>());
        button.onClick.AddListener(screen.GoToScene);
        screen.gameObject.SendMessage("Start");
    }

    private void Frame(float seconds)
    {
        Time.deltaTime = seconds;
        Time.time += seconds;
        screen.gameObject.SendMessage("Update");
    }

    [Fact]
    public void StartInitializesTheManagersAndLoadsTheMenu()
    {
        PlayerPrefs.SetInt("Money", 70);
        GameManager.Instance.CurrentScene = 0;

        container.AddComponent<MainManager>();
        container.SendMessage("Start");

        Assert.Equal(70, SaveScore.Instance.Money);
        Assert.Equal(1, GameManager.Instance.CurrentScene);
        Assert.Equal(1, Application.loadedLevel);
    }

    [Theory]
    [InlineData(0)]
    [InlineData(1)]
    public void LoadingScreenCyclesItsDotsThenActivatesTheNextScene(int finishedTutorial)
    {
        PlayerPrefs.SetInt("FinishedTutorial", finishedTutorial);
        StartLoadingScreen(1, 2);
        foreach (string text in new[] { null, "Loading.", "Loading.", "Loading..", "Loading..", "Loading...", "Loading..." })
        {
            Frame(0.25f);
            Assert.Equal(text, loading.text);
            Assert.False(tap.enabled || button.enabled);
        }
        Frame(0.25f);
        Assert.True(tap.enabled && button.enabled && !loading.enabled);
        int ads = UnityAdsHelper.watched;

        button.onClick.Invoke();

        Assert.Contains("Loading overlay shown", log.ToString());
        Assert.Equal(finishedTutorial, UnityAdsHelper.watched - ads);
        Assert.Equal(2, Application.loadedLevel);
        Assert.Equal(2, GameManager.Instance.CurrentScene);
        Assert.Empty(events);
    }

    [Fact]
    public void LoadingScreenRestartsTheCurrentScene()
    {
        Application.loadedLevel = 1;
        StartLoadingScreen(3, 3);
        Assert.Equal(SetToActivity.Active, Assert.IsType<PauseEvent>(events[0]).Activity);
        Assert.IsType<RestartEvent>(events[1]);
        Frame(0.2f);
        Assert.False(tap.enabled);
        Frame(0.05f);
        Assert.True(tap.enabled && button.enabled && !loading.enabled);
        int ads = UnityAdsHelper.watched;

        button.onClick.Invoke();

        Assert.Contains("Loading overlay shown", log.ToString());
        Assert.Equal(1, UnityAdsHelper.watched - ads);
        Assert.Null(container.GetComponent<Text>());
        Assert.Equal(SetToActivity.Inactive, Assert.IsType<PauseEvent>(events[2]).Activity);
        Assert.Equal(1, Application.loadedLevel);
    }

    [Fact]
    public void FreeGoldShowsFromTheSecondLaunchOnceADayAndPaysForTheVideo()
    {
        ShowAdOnLoad ads = new GameObject("Ads").AddComponent<ShowAdOnLoad>();
        FreeGoldPopup popup = container.AddComponent<FreeGoldPopup>();
        popup.Canvas = new GameObject("Canvas");
        foreach (bool shows in new[] { false, true, false })
        {
            popup.Canvas.SetActive(false);
            container.SendMessage("Start");
            Assert.Equal(shows, popup.Canvas.activeSelf);
        }
        int money = SaveScore.Instance.Money;

        popup.ShowVideo();

        Assert.Contains("Ad shown in zone rewardedVideoZone", log.ToString());
        Assert.Equal(money + 500, PlayerPrefs.GetInt("Money", 0));
        Assert.False(popup.Canvas.activeSelf);
        Assert.Equal("defaultZone", ads.zoneID);
    }

    [Fact]
    public void RateButtonStopsAskingRaisesThePopupAndOpensTheStore()
    {
        container.AddComponent<Button>();
        container.AddComponent<RateGameButton>();
        container.SendMessage("Start");
        Assert.True(SaveScore.Instance.AskForRating);

        container.GetComponent<Button>().onClick.Invoke();

        Assert.Equal(0, PlayerPrefs.GetInt("AskForRating", 1));
        RequestSwitchPopUpEvent e = Assert.IsType<RequestSwitchPopUpEvent>(Assert.Single(events));
        Assert.True(e.Popup == TypeOfPopup.RATE_GAME && e.Show);
        Assert.StartsWith("market://details?id=", Application.lastURL);
    }

    [Fact]
    public void OnlyAFailedInterstitialLoadFallsBackToAnAd()
    {
        container.AddComponent<MainManager>();
        int ads = UnityAdsHelper.watched;

        container.SendMessage("onAppLovinEventReceived", "LOADINTERFAILED");
        container.SendMessage("onAppLovinEventReceived", "XLOADINTERFAILEDX");
        container.SendMessage("onAppLovinEventReceived", "LOADEDINTER");

        Assert.Equal(1, UnityAdsHelper.watched - ads);
        Assert.Contains("loaded!", log.ToString());
    }

    [Fact]
    public void InterstitialNextSceneLoadsTheAdViewScene()
    {
        container.AddComponent<fb_interstitial>().NextScene();

        Assert.Equal("AdViewScene", Application.loadedLevelName);
    }
}
