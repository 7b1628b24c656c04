using UnityEngine;
using UnityEngine.UI;

namespace Bus_UI
{
    public class OverrideButton : MonoBehaviour
    {
        protected virtual void Start()
        {
            GetComponent<Button>().onClick.AddListener(ButtonClick);
        }

        protected virtual void ButtonClick()
        {
        }
    }
}
