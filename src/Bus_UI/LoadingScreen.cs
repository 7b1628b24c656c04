/*
 * Drives a loading screen that either restarts the current scene through events or loads another
 * scene asynchronously with activation held back. Start passes the game manager's next scene index
 * to LoadScene. Update then runs a short delay, after which a restart becomes clickable at once.
 * For a different scene, Update animates a "Loading" text until the async load reaches 0.9
 * progress. AllowButtonClick swaps the loading text for the tap prompt. GoToScene shows the other
 * loading screen, may show an ad, removes this screen and either unpauses or lets the loaded scene
 * activate.
 */
using System.Collections;
using System.Text;
using SidarLoadingScreen;
using UnityEngine;
using ZenmerexGames.Events;
using UnityEngine.UI;

namespace Bus_UI
{
    public class LoadingScreen : MonoBehaviour
    {
        /// <summary>
        /// Counted down in Update; its starting value is kept in baseTimeBeforeAd.
        /// </summary>
        [SerializeField] private float timeBeforeAd = 0.25f;
        /// <summary>
        /// Reset to its base value after each text update, so by default the dots change every 0.5
        /// seconds.
        /// </summary>
        [SerializeField] private float timeTillLoadingTextUpdates = 0.5f;

        [SerializeField] private Text loadingText;
        [SerializeField] private Text tabAnywhereText;
        [SerializeField] private GameObject container;
        [SerializeField] private Button theLoadingScreenButton;
        
        /// <summary>
        /// Cycles from minAmountOfDots up to maxAmountOfDots, giving "Loading.", "Loading..",
        /// "Loading..." and then one dot again.
        /// </summary>
        private int amountOfDots = 1;
        private int maxAmountOfDots = 3;
        private int minAmountOfDots = 1;
        private string baseText = "Loading";
        
        /// <summary>
        /// Assigned only when the target scene differs from the current one, so Update and
        /// GoToScene read it only when sameScene is false.
        /// </summary>
        private AsyncOperation theLevelLoading;
        public AsyncOperation TheLevelLoading
        {
            get { return theLevelLoading; }
        }

        private int sceneNumber;
        
        private float baseTimeBeforeAd;
        private float baseTimeTillLoadingTextUpdates;

        private bool sameScene;

        private bool loaded;
        
        private void Start()
        {
            // Keeps the button inactive until Update enables it.
            theLoadingScreenButton.enabled = false;

            // Saves the inspector values so timers can be reset later.
            baseTimeBeforeAd = timeBeforeAd;
            baseTimeTillLoadingTextUpdates = timeTillLoadingTextUpdates;
            
            LoadScene(GameManager.Instance.NextSceneIndex);
        }
        
        private IEnumerator loadLevelAsync(int id)
        {
            theLevelLoading = Application.LoadLevelAsync(id);
            // With activation held, the load stops at 0.9 progress until GoToScene sets this back
            // to true.
            theLevelLoading.allowSceneActivation = false;
            yield return theLevelLoading;
        }

        public void LoadScene(int scene)
        {
            sceneNumber = scene;

            AllowButtonClick(false);

            // A restart of the same scene loads nothing; the game is paused and restarted through
            // events instead.
            if (GameManager.Instance.NextScene == GameManager.Instance.CurrentScene)
            {
                EventSystem.Instance.Raise(new PauseEvent(SetToActivity.Active));
                EventSystem.Instance.Raise(new RestartEvent());
                sameScene = true;
            }
            else
            {
                sameScene = false;
                StartCoroutine(loadLevelAsync(sceneNumber));
            }

            // Runs after the comparison above, so the check sees the scenes as they were before
            // the switch.
            GameManager.Instance.SwitchToNext();
        }

        private void Update()
        {
            if (timeBeforeAd > 0) // Time before the ad pops up
            {
                timeBeforeAd -= Time.deltaTime;

                if (timeBeforeAd <= 0)
                {
                    if (sameScene)
                    {
                        AllowButtonClick(true);
                    }
                    else
                    {
                        // With the defaults, 0.5 - 0.25 leaves 0.25, so the first text update
                        // comes a quarter second after the delay ends.
                        timeTillLoadingTextUpdates -= baseTimeBeforeAd;
                    }
                }
            }
            else
            {
                if (!sameScene)
                {
                    // Unity reports 0.9 once loading is done but activation is still held.
                    if (theLevelLoading.progress >= 0.9f)
                    {
                        // The loaded flag keeps the button from being re-enabled on every later
                        // frame.
                        if (!loaded)
                        {
                            loaded = true;
                            AllowButtonClick(true);
                        }
                    }
                    else if (timeTillLoadingTextUpdates > 0) //Time until the loading text updates
                    {
                        timeTillLoadingTextUpdates -= Time.deltaTime;

                        if (timeTillLoadingTextUpdates <= 0)
                        {
                            timeTillLoadingTextUpdates = baseTimeTillLoadingTextUpdates;

                            StringBuilder sb = new StringBuilder();
                            sb.Append(baseText);

                            for (int i = 0; i < amountOfDots; i++)
                            {
                                sb.Append(".");
                            }

                            amountOfDots++;

                            if (amountOfDots > maxAmountOfDots)
                            {
                                amountOfDots = minAmountOfDots;
                            }

                            loadingText.text = sb.ToString();
                        }
                    }
                }
            }
        }

        private void AllowButtonClick(bool allow)
        {
            // Only one of the two texts is visible at a time.
            loadingText.enabled = !allow;
            tabAnywhereText.enabled = allow;

            theLoadingScreenButton.enabled = allow;
        }

        public void GoToScene()
        {
            if (sameScene)
            {
                // Shows the ad without the tutorial check used in the other branch, destroys this
                // screen and unpauses the game.
                SidarLoadingScreen.LoadingScreen.Instance.ShowLoadingScreen();
                SidarLoadingScreen.LoadingScreen.Instance.LoadFake(null);
                MainManager.Instance.ShowAd();

                DestroyImmediate(container);
                
                EventSystem.Instance.Raise(new PauseEvent(SetToActivity.Inactive));
            }
            else
            {
                SidarLoadingScreen.LoadingScreen.Instance.ShowLoadingScreen();
                SidarLoadingScreen.LoadingScreen.Instance.LoadFake(null);
                container.SetActive(false);
            
                if (GameManager.Instance.HasFinishedTutorial())
                {
                    MainManager.Instance.ShowAd();
                }
            
                // Lets the held scene activate, which replaces the current one.
                theLevelLoading.allowSceneActivation = true;
            }
        }
    }
}
