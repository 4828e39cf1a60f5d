/*
 * The start: registers the scenes in build order, loads Main_Menu and plays the commands typed on
 * standard input, one a line, in place of touches. Each command is applied, then one frame runs;
 * `wait` runs as many frames as its seconds take. A command that names nothing on screen says why
 * and changes nothing.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using EVP;
using SWS;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

static class Program
{
    static void Main()
    {
        // Invariant culture makes float.TryParse read "1.5" the same on any machine and makes
        // printed vectors use dots.
        CultureInfo.DefaultThreadCurrentCulture = CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        Scenes.Register();
        // The load only takes effect at the start of a frame, so this frame must run before the
        // first command can find the menu.
        Application.LoadLevel("Main_Menu");
        Engine.Frame();
        string line;
        // Stops on quit set by a script, on end of input, or on the quit command.
        while (!Engine.quit && (line = Console.ReadLine()) != null)
        {
            // Everything after # is ignored. Words are split on spaces only, so "  # note" becomes
            // empty and is skipped.
            var words = line.Split('#')[0].Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0) continue;
            // When input comes from a file, each command is echoed before its output so the
            // transcript reads in order.
            if (Console.IsInputRedirected) Console.WriteLine("> " + string.Join(" ", words));
            if (words[0] == "quit") break;
            string why = Run(words);
            if (why != null) Console.WriteLine(why);
        }
    }

    /// <summary>Applies one command and runs its frames; returns why it could not, if it could not.</summary>
    static string Run(string[] w)
    {
        int frames = 1;
        switch (w[0])
        {
            // Looks for the first enabled script whose short type name equals w[1] on any active
            // object. The method is chosen by name and by how many number arguments follow. For
            // example, "click LevelSelectionScript Play 3" needs a public Play taking one
            // argument, given the int 3.
            case "click" when w.Length >= 3:
                var script = Engine.Scene().Where(g => g.activeInHierarchy).SelectMany(g => g.GetComponents<MonoBehaviour>())
                    .FirstOrDefault(b => b.enabled && b.GetType().Name == w[1]);
                if (script == null) return "no active " + w[1] + " on screen";
                var method = script.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public)
                    .FirstOrDefault(m => m.Name == w[2] && m.GetParameters().Length == w.Length - 3);
                if (method == null) return w[1] + " has no button " + w[2] + (w.Length > 3 ? " taking a number" : "");
                // An exception thrown inside the called method is logged and the command still
                // runs its frame.
                try { method.Invoke(script, w.Skip(3).Select(a => (object)int.Parse(a)).ToArray()); }
                catch (FormatException) { return "not a number: " + w[3]; }
                catch (TargetInvocationException e) { Debug.LogException(e.InnerException); }
                break;
            case "key" when w.Length == 2:
                // Enum.TryParse is case-sensitive here and also accepts a numeric KeyCode value.
                if (!Enum.TryParse(w[1], out KeyCode key)) return "no key " + w[1];
                Input.Press(key);
                break;
            case "fire" when w.Length == 3 && float.TryParse(w[1], out var x) && float.TryParse(w[2], out var y):
                Input.Tap(new Vector3(x, y, 0));
                break;
            // Only sets a target. The bus then moves 10 units per second in FixedUpdate, so "drive
            // 0 40" from z 0 needs about "wait 4" before it arrives.
            case "drive" when w.Length == 3 && float.TryParse(w[1], out var x) && float.TryParse(w[2], out var z):
                var driver = UnityEngine.Object.FindObjectOfType<VehicleStandardInput>();
                if (driver == null) return "no bus to drive here";
                driver.SteerTo(new Vector3(x, 0, z));
                break;
            case "wait" when w.Length == 2 && float.TryParse(w[1], out var seconds):
                // Rounds to whole frames. A wait shorter than half a frame, zero or negative runs
                // no frames at all.
                frames = (int)Math.Round(seconds / Engine.FrameTime);
                break;
            case "show" when w.Length <= 2:
                // GameObject.Find only finds active objects, so an inactive name gives the error
                // below. Without a name, every active object in the scene is listed.
                var top = w.Length == 2 ? GameObject.Find(w[1]) : null;
                if (w.Length == 2 && top == null) return "no active object " + w[1];
                Console.WriteLine("scene " + BuildSettings.loadedName);
                foreach (var go in top != null ? top.GetComponentsInChildren<Transform>().Select(t => t.gameObject) : Engine.Scene())
                    if (go.activeInHierarchy) Console.WriteLine(Describe(go));
                break;
            case "prefs" when w.Length == 1:
                foreach (var p in PlayerPrefs.All.OrderBy(p => p.Key)) Console.WriteLine(p.Key + "=" + p.Value);
                break;
            // A known command with the wrong number of words or an unreadable number fails its
            // guard and lands here, such as "wait x".
            default:
                return "unknown command: " + string.Join(" ", w);
        }
        // Stops early if a frame sets quit, for example after a script asks the application to
        // quit.
        for (int i = 0; i < frames && !Engine.quit; i++) Engine.Frame();
        return null;
    }

    /// <summary>An object's path, position and what it shows.</summary>
    static string Describe(GameObject go)
    {
        var path = go.name;
        // Walks up the parents to build a path such as Canvas/HUD/Clock.
        for (var t = go.transform.parent; t != null; t = t.parent) path = t.name + "/" + path;
        var line = path + " " + go.transform.position;
        var turn = go.transform.localEulerAngles;
        // Rotation is printed only when noticeably non-zero, keeping unrotated objects short.
        if (turn.magnitude > 0.001f) line += " turned " + turn;
        // Each component adds at most one fragment, taken from the first case that matches. A
        // splineMove always prints moving or stopped, and a non-kinematic Rigidbody prints
        // nothing.
        foreach (var c in go.GetComponents<Component>())
            line += c switch
            {
                Text t => $" text \"{t.text}\" size {t.fontSize}",
                Image i => $" fill {i.fillAmount:0.##}" + (i.sprite != null ? " sprite " + i.sprite.name : ""),
                MeshRenderer r when r.material != null => " material " + r.material.name,
                Animation a when a.Playing.Any() => " playing " + string.Join(",", a.Playing),
                AudioSource s when s.isPlaying => " audio" + (s.oneShot != null ? " " + s.oneShot.name : ""),
                Rigidbody b when b.isKinematic => " kinematic",
                splineMove m => m.moving ? " moving" : " stopped",
                _ => ""
            };
        return line;
    }
}
