// Stand-in for Unity's UI and TextMesh Pro, not their code: placeholder widgets that keep their
// values and call their listeners; the host program presses buttons and moves sliders.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace UnityEngine.Events
{
    public class UnityEvent
    {
        readonly List<Action> listeners = new List<Action>();
        public void AddListener(Action call) => listeners.Add(call);
        public void Invoke() { foreach (Action call in listeners.ToArray()) call(); }
    }

    public class UnityEvent<T>
    {
        readonly List<Action<T>> listeners = new List<Action<T>>();
        public void AddListener(Action<T> call) => listeners.Add(call);
        public void Invoke(T value) { foreach (Action<T> call in listeners.ToArray()) call(value); }
    }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem
    {
        /// <summary>
        /// This is always present here, while Unity's EventSystem.current is null when the scene
        /// has no event system.
        /// </summary>
        public static EventSystem current { get; } = new EventSystem();

        /// <summary>The object that the last press went to.</summary>
        public GameObject currentSelectedGameObject { get; private set; }

        public void SetSelectedGameObject(GameObject selected) => currentSelectedGameObject = selected;
    }
}

namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        public Color color = Color.white;
        public bool raycastTarget = true;
    }

    public class Image : Graphic
    {
        public Sprite sprite;
    }

    public class Text : Graphic
    {
        public string text = string.Empty;
    }

    public class Button : Behaviour
    {
        public bool interactable = true;
        public Events.UnityEvent onClick = new Events.UnityEvent();
    }

    public class Slider : Behaviour
    {
        float current;
        public Events.UnityEvent<float> onValueChanged = new Events.UnityEvent<float>();

        // As in Unity, a new value calls the listeners.
        public float value
        {
            get => current;
            set
            {
                // There is no clamping here, while Unity's Slider keeps the value within minValue
                // and maxValue (0 to 1 by default).
                if (current == value) return;
                current = value;
                onValueChanged.Invoke(value);
            }
        }
    }

    public class Shadow : Behaviour
    {
        public Color effectColor;
    }

    public class ScrollRect : Behaviour { }

    public class CanvasScaler : Behaviour
    {
        public float matchWidthOrHeight;
    }
}

namespace TMPro
{
    public class TMP_FontAsset : UnityEngine.Object { }

    public class TextMeshProUGUI : UnityEngine.UI.Graphic
    {
        public string text = string.Empty;
        public TMP_FontAsset font;
    }
}
