// Stand-in for the Unity engine: UI events, Image, Button, Slider and TextMeshPro's text.
using System.Collections.Generic;
using UnityEngine;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 valore);

    public class UnityEvent
    {
        readonly List<UnityAction> ascoltatori = new List<UnityAction>();
        public void AddListener(UnityAction a) { ascoltatori.Add(a); }
        public void Invoke() { foreach (var a in ascoltatori.ToArray()) { a(); } }
    }

    public class UnityEvent<T0>
    {
        readonly List<UnityAction<T0>> ascoltatori = new List<UnityAction<T0>>();
        public void AddListener(UnityAction<T0> a) { ascoltatori.Add(a); }
        public void Invoke(T0 valore) { foreach (var a in ascoltatori.ToArray()) { a(valore); } }
    }
}

namespace UnityEngine.UI
{
    using UnityEngine.Events;

    public class Image : Behaviour { }

    public class Button : Behaviour { public UnityEvent onClick = new UnityEvent(); }

    public class Slider : Behaviour
    {
        float valore = 1;
        public UnityEvent<float> onValueChanged = new UnityEvent<float>();
        /// <summary>
        /// The value is not clamped to a min/max range here, unlike Unity's Slider.
        /// </summary>
        public float value { get => valore; set { if (valore != value) { valore = value; onValueChanged.Invoke(value); } } }
    }
}

namespace TMPro
{
    public class TMP_Text : Behaviour { public string text = ""; }
}
