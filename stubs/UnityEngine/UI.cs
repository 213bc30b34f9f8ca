// Plain stand-in for Unity's UI, event and Standard Assets classes: only what the scripts call.
using System;

namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text { get; set; }
    }

    public class Image : MonoBehaviour
    {
    }

    public class Slider : MonoBehaviour
    {
        public float value { get; set; }
    }

    public class Button : MonoBehaviour
    {
        public ButtonClickedEvent onClick { get; } = new ButtonClickedEvent();

        // The host clicks with onClick.Invoke().
        public class ButtonClickedEvent
        {
            event Action listeners;

            public void AddListener(Action listener) => listeners += listener;
            public void Invoke() => listeners?.Invoke();
        }
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData
    {
    }

    // The host calls these as the pointer goes down and up on the object.
    public class EventTrigger : MonoBehaviour
    {
        public virtual void OnPointerDown(PointerEventData eventData)
        {
        }

        public virtual void OnPointerUp(PointerEventData eventData)
        {
        }
    }
}

namespace UnityStandardAssets.Utility
{
    // Mouse look; the scripts only turn it on and off.
    public class SimpleMouseRotator : UnityEngine.MonoBehaviour
    {
    }
}
