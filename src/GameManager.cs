using UnityEngine;

public class GameManager : Singleton<GameManager>
{
    public int CurrentScene { get; set; }

    public int NextScene { get; set; }

    public int NextSceneIndex
    {
        get { return NextScene; }
    }

    public override void Initialize()
    {
        base.Initialize();
        CurrentScene = Constants.MENU_SCREEN_SCENE_NUMBER;
    }

    public void SwitchToNext()
    {
        CurrentScene = NextScene;
    }

    public bool HasFinishedTutorial()
    {
        return PlayerPrefs.GetInt("FinishedTutorial", 0) == 1;
    }
}
