using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.UI.Extensions;
using UnityStandardAssets.CrossPlatformInput;

/// <summary>
/// The start: registers the scenes, loads the first (splash, or the one named) and reads one
/// command a line, as a player's touches would feed the game.
/// </summary>
public static class Program
{
    public static void Main(string[] args)
    {
        Scenes.Register();
        Engine.Start(args.Length > 0 ? args[0] : "splash");
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            try { Console.Write(Host.Do(line)); }
            catch (Exception e) { Console.WriteLine("error: " + e.Message); }
        }
    }
}

/// <summary>The commands: run, tap, hold, release, axis, click, swipe, send, load, show, prefs.</summary>
public static class Host
{
    public static string Do(string line)
    {
        string[] w = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (w.Length == 0) return "";
        string arg = w.Length > 1 ? w[1] : null;
        switch (w[0])
        {
            case "run":
                Engine.Run(Number(arg));
                return "";
            case "tap":
                CrossPlatformInputManager.SetButtonDown(arg);
                Engine.Step();
                CrossPlatformInputManager.SetButtonUp(arg);
                Engine.Step();
                return "";
            case "hold":
                CrossPlatformInputManager.SetButtonDown(arg);
                return "";
            case "release":
                CrossPlatformInputManager.SetButtonUp(arg);
                return "";
            case "axis":
                CrossPlatformInputManager.SetAxis(string.Join(" ", w.Skip(1).Take(w.Length - 2)), Number(w[w.Length - 1]));
                return "";
            case "click":
                Button[] buttons = Find(arg).transform.GetComponentsInChildren<Button>();
                buttons[w.Length > 2 ? int.Parse(w[2]) - 1 : 0].onClick.Invoke();
                Engine.Step();
                return "";
            case "swipe":
                Find(arg).GetComponent<HorizontalScrollSnap>().GoToScreen(int.Parse(w[2]));
                return "";
            case "send":
                Send(Find(arg), w[2], w.Length > 3 ? w[3] : null);
                Engine.Step();
                return "";
            case "load":
                UnityEngine.SceneManagement.SceneManager.LoadScene(arg);
                Engine.Step();
                return "";
            case "show":
                return Show();
            case "prefs":
                return string.Concat(PlayerPrefs.Dump().Select(l => l + "\n"));
            default:
                return "unknown command: " + w[0] + "\n";
        }
    }

    static float Number(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

    static GameObject Find(string name)
    {
        GameObject go = GameObject.Find(name);
        if (go == null) throw new ArgumentException("no object named " + name);
        return go;
    }

    /// <summary>Calls a public method of that name on the object's scripts, as a button wired in
    /// the inspector does.</summary>
    static void Send(GameObject target, string method, string arg)
    {
        foreach (MonoBehaviour script in target.GetComponents<MonoBehaviour>())
        {
            MethodInfo m = script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public);
            if (m == null) continue;
            ParameterInfo[] p = m.GetParameters();
            m.Invoke(script, p.Length == 0 ? null : new[] { Convert.ChangeType(arg, p[0].ParameterType, CultureInfo.InvariantCulture) });
            return;
        }
        throw new ArgumentException(target.name + " has no method " + method);
    }

    /// <summary>The scene's name, then per active object what it shows.</summary>
    static string Show()
    {
        StringBuilder sb = new StringBuilder("scene " + Engine.sceneName + "\n");
        foreach (GameObject go in Engine.SceneObjects)
        {
            StringBuilder s = new StringBuilder();
            Text text = go.GetComponent<Text>();
            if (text != null) s.Append(" text=\"" + text.text + "\"" + (text.font != null ? " font=" + text.font.name : ""));
            Image image = go.GetComponent<Image>();
            if (image != null) s.Append(F(" fill={0:0.##}", image.fillAmount) + (image.sprite != null ? " sprite=" + image.sprite.name : ""));
            CanvasGroup group = go.GetComponent<CanvasGroup>();
            if (group != null) s.Append(F(" alpha={0:0.##}", group.alpha));
            if (go.GetComponents<AudioSource>().Any(a => a.isPlaying)) s.Append(" playing");
            Animation anim = go.GetComponent<Animation>();
            if (anim != null && anim.current != null) s.Append(" anim=" + anim.current);
            if (s.Length > 0 || go.transform.parent == null)
                sb.Append(Path(go.transform) + " @" + go.transform.position + s + "\n");
        }
        return sb.ToString();
    }

    static string Path(Transform t) { return t.parent == null ? t.name : Path(t.parent) + "/" + t.name; }

    static string F(string format, float v) { return string.Format(CultureInfo.InvariantCulture, format, v); }
}
