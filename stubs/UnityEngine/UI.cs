// A stand-in for the Unity engine: the UI components and events the game calls.
using System;
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        readonly List<UnityAction> listeners = new List<UnityAction>();
        public void AddListener(UnityAction call) { listeners.Add(call); }
        public void Invoke()
        {
            foreach (var call in listeners.ToArray())
                try { call(); } catch (Exception e) { Engine.Error(e); }
        }
    }
}

namespace UnityEngine.UI
{
    public class Selectable : Behaviour
    {
        public bool interactable = true;
        public Image image { get { return GetComponent<Image>(); } }
    }

    public class Button : Selectable
    {
        public UnityEvent onClick = new UnityEvent();
    }

    public class Slider : Selectable
    {
        /// <summary>
        /// A plain field here, with no clamping and no change event, unlike Unity's Slider, which
        /// clamps value and raises onValueChanged.
        /// </summary>
        public float value;
    }

    public class Graphic : Behaviour
    {
        public Color color = new Color(1f, 1f, 1f, 1f);
    }

    public class Text : Graphic
    {
        string _text = "";
        internal string shownText = "";
        public string text
        {
            get { return _text; }
            set { _text = value; Engine.Changed(this); }
        }
    }

    public class Image : Graphic
    {
        public Sprite sprite;
    }
}
