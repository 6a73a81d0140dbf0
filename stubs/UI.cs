// Stand-in for Unity's UI (Text, Image, Button and UnityEvent), the UI Extensions scroll snap,
// the cross-platform touch input and the ad service.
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
        public void Invoke() { foreach (UnityAction a in listeners.ToArray()) a(); }
        internal UnityEvent Copy() { UnityEvent e = new UnityEvent(); e.listeners.AddRange(listeners); return e; }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
        public Font font;
    }

    public class Image : Behaviour
    {
        float fill = 1;
        public Sprite sprite;
        /// <summary>Clamped to 0..1, as Unity does.</summary>
        public float fillAmount { get { return fill; } set { fill = Math.Clamp(value, 0f, 1f); } }
    }

    public class Button : Behaviour
    {
        public UnityEvent onClick = new UnityEvent();
    }
}

namespace UnityEngine.UI.Extensions
{
    public class HorizontalScrollSnap : Behaviour
    {
        public int CurrentPage { get; private set; }
        /// <summary>Host side: what a swipe to that page does.</summary>
        public void GoToScreen(int screenIndex) { CurrentPage = screenIndex; }
    }
}

namespace UnityEngine.Advertisements
{
    /// <summary>No ad network exists here: ads count as loaded unless the host says none is, and
    /// Show only reports and counts.</summary>
    public static class Advertisement
    {
        public static bool loaded = true;
        public static int shown;

        public static bool IsReady() { return loaded; }

        public static void Show()
        {
            shown++;
            Console.WriteLine("[ad] an ad was shown");
        }

        internal static void Reset() { loaded = true; shown = 0; }
    }
}

namespace UnityStandardAssets.CrossPlatformInput
{
    /// <summary>The on-screen buttons and pads call the Set methods; the scripts poll.</summary>
    public static class CrossPlatformInputManager
    {
        static readonly HashSet<string> held = new HashSet<string>();
        static readonly Dictionary<string, int> released = new Dictionary<string, int>();
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        public static bool GetButton(string name) { return held.Contains(name); }

        /// <summary>True only in the frame after the release.</summary>
        public static bool GetButtonUp(string name) { return released.TryGetValue(name, out int f) && f == UnityEngine.Engine.frameCount; }

        public static float GetAxis(string name) { return axes.TryGetValue(name, out float v) ? v : 0f; }

        public static void SetButtonDown(string name) { held.Add(name); }

        public static void SetButtonUp(string name)
        {
            held.Remove(name);
            released[name] = UnityEngine.Engine.frameCount + 1;
        }

        public static void SetAxis(string name, float value) { axes[name] = value; }

        internal static void Reset() { held.Clear(); released.Clear(); axes.Clear(); }
    }
}
