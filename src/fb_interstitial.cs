/*
 * Unity component whose only action is switching to the AdViewScene scene; its other methods have
 * empty bodies.
 */
using UnityEngine;
using UnityEngine.UI;

public class fb_interstitial : MonoBehaviour
{
    public void ainit()
    {
    }
  public void LoadInterstitial()
  {
      
  }

    public void ShowInterstitial()
    {
       
    }

    void OnDestroy()
    {
      
    }

    public void NextScene()
    {
        // The scene is loaded by name, so it must be listed in the build settings.
        Application.LoadLevel("AdViewScene");
    }
}
