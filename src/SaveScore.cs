using UnityEngine;

public class SaveScore : Singleton<SaveScore>
{
    public int Money;

    // Saved the moment it is set.
    public bool AskForRating
    {
        get { return PlayerPrefs.GetInt("AskForRating", 1) == 1; }
        set { PlayerPrefs.SetInt("AskForRating", value ? 1 : 0); }
    }

    public override void Initialize()
    {
        base.Initialize();
        Money = PlayerPrefs.GetInt("Money", 0);
    }

    public void SaveLevelData()
    {
        PlayerPrefs.SetInt("Money", Money);
    }
}
