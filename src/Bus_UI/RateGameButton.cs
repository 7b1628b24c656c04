/*
 * Handles the rate-game button: after the base click, it stops further rating prompts, raises a
 * popup-switch event for the rating popup and opens the store page.
 */
using UnityEngine;
using UnityEngine.UI;
using ZenmerexGames.Events;

namespace Bus_UI
{
    public class RateGameButton : OverrideButton
    {
        protected override void ButtonClick()
        {
            base.ButtonClick();

            Singleton<SaveScore>.Instance.AskForRating = false;

            EventSystem.Instance.Raise(new RequestSwitchPopUpEvent(TypeOfPopup.RATE_GAME, true));
            Application.OpenURL("market://details?id=com.example.airportbus");
        }
    }
}
