// Stand-in for Unity's UI Button, with the host's press: pointer-down and pointer-up handlers (as
// Unity's EventTrigger) fire whenever the object is active; a click only when the button is enabled
// and interactable.
using System;

namespace UnityEngine.UI
{
    public class Button : Behaviour
    {
        public bool interactable = true;
        public Action onClick;
        public Action onPointerDown;
        public Action onPointerUp;

        public Image image
        {
            get { return GetComponent<Image>(); }
        }

        public void PointerDown()
        {
            if (gameObject.activeInHierarchy)
            {
                onPointerDown?.Invoke();
            }
        }

        public void Click()
        {
            if (enabled && interactable && gameObject.activeInHierarchy)
            {
                onClick?.Invoke();
            }
        }

        public void PointerUp()
        {
            if (gameObject.activeInHierarchy)
            {
                onPointerUp?.Invoke();
            }
        }
    }
}
