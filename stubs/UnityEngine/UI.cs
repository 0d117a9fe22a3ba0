// Stand-in for the Unity engine: UI text and buttons, events and pointer handlers.
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        readonly List<UnityAction> listeners = new List<UnityAction>();

        public void AddListener(UnityAction call) => listeners.Add(call);

        public void Invoke()
        {
            foreach (UnityAction call in listeners.ToArray())
            {
                call();
            }
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
    }

    public class Button : Component
    {
        public ButtonClickedEvent onClick = new ButtonClickedEvent();

        public class ButtonClickedEvent : Events.UnityEvent
        {
        }

        internal override Component CopyFor(GameObject owner)
        {
            var copy = (Button)base.CopyFor(owner);
            copy.onClick = new ButtonClickedEvent();
            return copy;
        }
    }
}

namespace UnityEngine.EventSystems
{
    public interface IEventSystemHandler
    {
    }

    public interface IPointerDownHandler : IEventSystemHandler
    {
        void OnPointerDown(PointerEventData eventData);
    }

    public interface IPointerUpHandler : IEventSystemHandler
    {
        void OnPointerUp(PointerEventData eventData);
    }

    /// <summary>
    /// Carries no data here, while Unity's PointerEventData holds the pointer's position, button
    /// and more, and is built from an EventSystem.
    /// </summary>
    public class PointerEventData
    {
    }
}
