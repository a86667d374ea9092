// Stand-in for the Unity engine: transforms, physics-free colliders, audio, input and the other
// engine services that the scripts call.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Field)] public class SerializeField : Attribute { }
    [AttributeUsage(AttributeTargets.Field)] public class HeaderAttribute : Attribute { public HeaderAttribute(string testo) { } }
    [AttributeUsage(AttributeTargets.Field)] public class SpaceAttribute : Attribute { }
    [AttributeUsage(AttributeTargets.Field)] public class RangeAttribute : Attribute { public RangeAttribute(float min, float max) { } }

    /// <summary>World values follow the parent chain.</summary>
    public class Transform : Component
    {
        internal Transform genitore;
        internal List<Transform> figli = new List<Transform>();
        Vector3 posizioneLocale, scalaLocale = Vector3.one;
        Quaternion rotazioneLocale = Quaternion.identity;

        public Transform parent => genitore;
        public int childCount => figli.Count;
        public Transform GetChild(int i) => figli[i];

        // A NaN position is ignored, as Unity does.
        public Vector3 localPosition { get => posizioneLocale; set { if (!float.IsNaN(value.x + value.y + value.z)) { posizioneLocale = value; } } }
        public Quaternion localRotation { get => rotazioneLocale; set => rotazioneLocale = value; }
        public Vector3 localScale { get => scalaLocale; set => scalaLocale = value; }
        Vector3 scalaMondo => genitore == null ? scalaLocale : Vector3.Scale(genitore.scalaMondo, scalaLocale);

        public Vector3 position
        {
            get => genitore == null ? posizioneLocale : genitore.position + genitore.rotation * Vector3.Scale(genitore.scalaMondo, posizioneLocale);
            set
            {
                if (genitore == null) { localPosition = value; return; }
                var s = genitore.scalaMondo;
                var p = Quaternion.Inverse(genitore.rotation) * (value - genitore.position);
                localPosition = new Vector3(p.x / s.x, p.y / s.y, p.z / s.z);
            }
        }

        public Quaternion rotation
        {
            get => genitore == null ? rotazioneLocale : genitore.rotation * rotazioneLocale;
            set => rotazioneLocale = genitore == null ? value : Quaternion.Inverse(genitore.rotation) * value;
        }

        public Vector3 TransformDirection(Vector3 direzione) => rotation * direzione;

        /// <summary>Keeps the world position, rotation and scale.</summary>
        public void SetParent(Transform nuovo)
        {
            var p = position; var r = rotation; var s = scalaMondo;
            Aggancia(nuovo);
            var sg = nuovo == null ? Vector3.one : nuovo.scalaMondo;
            localScale = new Vector3(s.x / sg.x, s.y / sg.y, s.z / sg.z);
            position = p; rotation = r;
        }

        internal void Aggancia(Transform nuovo)
        {
            genitore?.figli.Remove(this);
            genitore = nuovo;
            nuovo?.figli.Add(this);
        }

        internal override Object Copia() { var t = (Transform)base.Copia(); t.genitore = null; t.figli = new List<Transform>(); return t; }

        internal bool SottoDi(Transform t) => this == t || (genitore != null && genitore.SottoDi(t));
    }

    public class RectTransform : Transform
    {
        public Vector3 anchoredPosition { get => localPosition; set => localPosition = value; }
    }

    public class Collider : Component { public bool enabled = true; }
    public class BoxCollider : Collider { }

    /// <summary>No geometry: Move stops only at a floor at y = 0.</summary>
    public class CharacterController : Collider
    {
        public bool isGrounded { get; private set; }
        public void Move(Vector3 movimento)
        {
            if (!enabled) { return; }
            var p = transform.position + movimento;
            isGrounded = p.y <= 0;
            if (isGrounded) { p.y = 0; }
            transform.position = p;
        }
    }

    public class MeshRenderer : Component { public bool enabled = true; }
    public class ParticleSystem : Component { public bool isPlaying { get; private set; } public void Play() { isPlaying = true; } }
    public class Camera : Behaviour { public float fieldOfView = 60; }

    public class Animator : Behaviour
    {
        /// <summary>Stand-in: the triggers set so far, in order.</summary>
        public List<string> triggerImpostati = new List<string>();
        public void SetTrigger(string nome) { triggerImpostati.Add(nome); }
        internal override Object Copia() { var a = (Animator)base.Copia(); a.triggerImpostati = new List<string>(); return a; }
    }

    public class ScriptableObject : Object { }
    public class Texture2D : Object { }

    public class AudioClip : Object
    {
        public float length { get; }
        /// <summary>Stand-in: a silent clip of the given length.</summary>
        public AudioClip(string nome, float durata) { name = nome; length = durata; }
    }

    /// <summary>Plays a clip for its length; a one-shot sounds beside it.</summary>
    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1;
        float inizio = float.NaN, fineColpo;
        /// <summary>Stand-in: the last clip played with PlayOneShot.</summary>
        public AudioClip ultimoColpo;

        public void Play() { inizio = Time.time; }
        public void Stop() { inizio = float.NaN; }
        public void PlayOneShot(AudioClip c) { ultimoColpo = c; fineColpo = Time.time + c.length; }
        /// <summary>Stand-in: the clip itself, not a one-shot, is playing.</summary>
        public bool clipInCorso => clip != null && Time.time - inizio < clip.length;
        public bool isPlaying => clipInCorso || Time.time < fineColpo;
        public float time => clipInCorso ? Time.time - inizio : 0;
    }

    public class AudioLowPassFilter : Behaviour { public float cutoffFrequency = 22000; }
    public static class AudioListener { public static float volume = 1; }
    public static class RenderSettings { public static Color fogColor; }

    public static class Application
    {
        /// <summary>Stand-in: set once Quit is called.</summary>
        public static bool chiusa;
        public static void Quit() { chiusa = true; }
    }

    public static class ScreenCapture
    {
        /// <summary>Writes a blank placeholder PNG under the given name.</summary>
        public static void CaptureScreenshot(string file) =>
            File.WriteAllBytes(file, Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAAAAAA6fptVAAAACklEQVR4nGNgAAAAAgABSK+kcQAAAABJRU5ErkJggg=="));
    }

    public struct LayerMask { public int value; public static implicit operator int(LayerMask m) => m.value; }
    public struct RaycastHit { }

    public static class Physics
    {
        /// <summary>No geometry: hits nothing.</summary>
        public static bool SphereCast(Vector3 origine, float raggio, Vector3 direzione, out RaycastHit colpo, float distanza, int strati = -1)
        {
            colpo = default;
            return false;
        }
    }

    public enum CursorLockMode { None, Locked }
    public static class Cursor { public static CursorLockMode lockState; public static bool visible = true; }

    public enum KeyCode { A, C, D, M, P, S, W, Space, LeftShift, Escape }

    public static class Input
    {
        static readonly HashSet<KeyCode> tenuti = new HashSet<KeyCode>(), primi = new HashSet<KeyCode>(), premuti = new HashSet<KeyCode>(), prima = new HashSet<KeyCode>();
        static float mouseX, mouseY;

        public static bool GetKey(KeyCode tasto) => tenuti.Contains(tasto);
        public static bool GetKeyDown(KeyCode tasto) => primi.Contains(tasto);
        public static float GetAxis(string asse) => asse switch
        {
            "Horizontal" => (GetKey(KeyCode.D) ? 1 : 0) - (GetKey(KeyCode.A) ? 1 : 0),
            "Vertical" => (GetKey(KeyCode.W) ? 1 : 0) - (GetKey(KeyCode.S) ? 1 : 0),
            "Mouse X" => mouseX,
            "Mouse Y" => mouseY,
            _ => 0,
        };

        /// <summary>Stand-in: the key is held from the next frame until Lascia.</summary>
        public static void Tieni(KeyCode tasto) { tenuti.Add(tasto); }
        public static void Lascia(KeyCode tasto) { tenuti.Remove(tasto); }
        /// <summary>Stand-in: the key is down for the next frame only.</summary>
        public static void Premi(KeyCode tasto) { tenuti.Add(tasto); premuti.Add(tasto); }
        /// <summary>Stand-in: the mouse moves by this much in the next frame.</summary>
        public static void MuoviMouse(float x, float y) { mouseX = x; mouseY = y; }

        internal static void InizioFotogramma()
        {
            primi.Clear();
            foreach (var tasto in tenuti) { if (!prima.Contains(tasto)) { primi.Add(tasto); } }
        }

        internal static void FineFotogramma()
        {
            foreach (var tasto in premuti) { tenuti.Remove(tasto); }
            premuti.Clear();
            prima.Clear(); prima.UnionWith(tenuti);
            mouseX = mouseY = 0;
        }

        internal static void Reimposta() { tenuti.Clear(); primi.Clear(); premuti.Clear(); prima.Clear(); mouseX = mouseY = 0; }
    }
}
