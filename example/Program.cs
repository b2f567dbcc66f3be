/*
 * The start: builds the game's scene, then does the host's part. It reads commands from standard
 * input, one a line, turns them into the frames and input that Unity would deliver, and prints what
 * they show. At the end of input it quits as the app would, keeping PlayerPrefs for the next launch.
 *
 *   dotnet run --project example -- [--prefs FILE] < example/commands.txt
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// The prefs file comes from --prefs FILE. If the flag is missing or is the last argument,
    /// game.prefs is used, as a path relative to the working directory. The exit code is 0 whatever
    /// the commands do.
    /// </summary>
    public static int Main(string[] args)
    {
        // UTF-8 output keeps names with non-ASCII letters, such as Satın_Al or Zıplama_Kontrol,
        // readable when they are echoed or shown.
        Console.OutputEncoding = System.Text.Encoding.UTF8;
        int at = Array.IndexOf(args, "--prefs");
        Run(Console.In, at >= 0 && at + 1 < args.Length ? args[at + 1] : "game.prefs");
        return 0;
    }

    /// <summary>One launch of the app: the scene, the commands, then quitting.</summary>
    public static void Run(TextReader input, string prefsFile)
    {
        // Reset, load and build run in this order, so the prefs are already loaded before any
        // scene object exists.
        Engine.Reset();
        PlayerPrefs.Load(prefsFile);
        Scene.Build();
        string line;
        while ((line = input.ReadLine()) != null)
        {
            // Lines are trimmed first, so an indented comment or a line of spaces is skipped too.
            // Skipped lines are not echoed.
            line = line.Trim();
            if (line.Length == 0 || line.StartsWith("#")) continue;
            // Each command is echoed with "> " before anything it prints, so the transcript pairs
            // each command with its output.
            Console.WriteLine("> " + line);
            Execute(Words(line));
        }
        // OnApplicationQuit is broadcast before Save, so anything the quit handlers store in
        // PlayerPrefs is written to the file for the next launch.
        Engine.Broadcast("OnApplicationQuit");
        PlayerPrefs.Save();
    }

    /// <summary>Words split by spaces; a name with a space goes in double quotes.</summary>
    static List<string> Words(string line)
    {
        var words = new List<string>();
        for (int i = 0; i < line.Length;)
        {
            if (line[i] == ' ') { i++; continue; }
            // A word that starts with a double quote ends at the next quote, and both quotes are
            // dropped. Any other word ends at the next space. For example, show "Main Camera"
            // gives the two words show and Main Camera.
            int end = line[i] == '"' ? line.IndexOf('"', i + 1) : line.IndexOf(' ', i);
            // An unclosed quote, or the last word on the line, runs to the end of the line.
            if (end < 0) end = line.Length;
            words.Add(line.Substring(line[i] == '"' ? i + 1 : i, end - (line[i] == '"' ? i + 1 : i)));
            // Moving one past the end skips the closing quote or the separating space.
            i = end + 1;
        }
        return words;
    }

    /// <summary>
    /// A failed lookup prints its reason, either not found or not unique, and returns null. The
    /// null makes the matching when guard in Execute fail.
    /// </summary>
    static GameObject Target(string path)
    {
        var found = Scene.Find(path, out var error);
        if (found == null) Console.WriteLine(error);
        return found;
    }

    /// <summary>
    /// A missing argument gives the fallback. The invariant culture means 0.5 parses the same in
    /// every locale.
    /// </summary>
    static float Number(List<string> w, int i, float fallback) =>
        w.Count > i ? float.Parse(w[i], CultureInfo.InvariantCulture) : fallback;

    static void Execute(List<string> w)
    {
        GameObject a, b;
        // A case whose when guard fails drops through to the bare labels further down, which
        // decide whether to print the usage line.
        switch (w[0])
        {
            case "frames":
                // N is truncated to an int. So frames 2.9 runs two frames, frames 0 or a negative
                // N runs none, and a bare frames runs one.
                for (int i = (int)Number(w, 1, 1); i > 0; i--) Engine.Frame();
                break;
            case "click" when w.Count == 2 && (a = Target(w[1])) != null:
                // A click is the whole enter, down, up, exit sequence sent to the one object,
                // followed by a single frame.
                foreach (var message in new[] { "OnMouseEnter", "OnMouseDown", "OnMouseUp", "OnMouseExit" }) Engine.Send(a, message);
                Engine.Frame();
                break;
            case "drag" when w.Count == 3 && (a = Target(w[1])) != null:
                Engine.Send(a, "OnMouseDown");
                // Between down and drag the mouse moves up by DY world units, turned into pixels
                // with Camera.PixelsPerUnit. A negative DY moves it down. The position is never
                // reset, so successive drags add up.
                Input.mousePosition = Input.mousePosition + new Vector3(0, Number(w, 2, 0) * Camera.PixelsPerUnit, 0);
                Engine.Send(a, "OnMouseDrag");
                Engine.Send(a, "OnMouseUp");
                Engine.Frame();
                break;
            case "tilt":
                // Only the x axis is set. The value stays until the next tilt, and no frame is
                // run.
                Input.acceleration = new Vector3(Number(w, 1, 0), 0, 0);
                break;
            case "key" when w.Count == 2:
                Input.PressKey(w[1]);
                Engine.Frame();
                break;
            case "touch" when w.Count == 3 && (a = Target(w[1])) != null && (b = Target(w[2])) != null:
                // touch and pass differ only in the flag and the count handed to Engine.Contact.
                // Neither one runs a frame.
                if (!Engine.Contact(a, b, true, 2)) Console.WriteLine("no contact: " + w[1] + " and " + w[2] + " must be active with enabled colliders");
                break;
            case "pass" when w.Count == 3 && (a = Target(w[1])) != null && (b = Target(w[2])) != null:
                if (!Engine.Contact(a, b, false, 1)) Console.WriteLine("no contact: " + w[1] + " and " + w[2] + " must be active with enabled colliders");
                break;
            case "send" when w.Count == 3 && (a = Target(w[1])) != null:
                // The command looks on every component of the object for a public instance method
                // named METHOD that takes no parameters.
                var targets = a.GetComponents<Component>()
                    .Select(c => (c, m: c.GetType().GetMethod(w[2], BindingFlags.Public | BindingFlags.Instance, Type.EmptyTypes)))
                    .Where(t => t.m != null).ToList();
                if (targets.Count == 0) Console.WriteLine("no public method " + w[2] + " on " + w[1]);
                // Each matching component is called, in GetComponents order. A frame follows even
                // when nothing matched.
                foreach (var (c, m) in targets) m.Invoke(c, null);
                Engine.Frame();
                break;
            case "online":
                // online and offline only set the reachability value, which stays until the other
                // command changes it. No frame runs.
                Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
                break;
            case "offline":
                Application.internetReachability = NetworkReachability.NotReachable;
                break;
            case "pause":
                // The pause flag is always true here, and no frame runs.
                Engine.Broadcast("OnApplicationPause", true);
                break;
            case "show" when w.Count == 2 && (a = Target(w[1])) != null:
                Console.WriteLine(Show(a));
                break;
            case "pref" when w.Count == 2:
                // The checks run in a fixed order: a non-empty string is printed in quotes,
                // otherwise a non-zero float, otherwise the int value. So a key that is set but
                // holds zero prints 0.
                Console.WriteLine(w[1] + " = " + (!PlayerPrefs.HasKey(w[1]) ? "(not set)"
                    : PlayerPrefs.GetString(w[1]) != "" ? "\"" + PlayerPrefs.GetString(w[1]) + "\""
                    : PlayerPrefs.GetFloat(w[1]) != 0 ? PlayerPrefs.GetFloat(w[1]).ToString(CultureInfo.InvariantCulture)
                    : PlayerPrefs.GetInt(w[1]).ToString(CultureInfo.InvariantCulture)));
                break;
            case "click": case "drag": case "key": case "touch": case "pass": case "send": case "show": case "pref":
                // Execution reaches here only when a guard failed. If the word count matches the
                // usage line, the failure came from Target, which has already printed its error.
                // Otherwise usage is printed. Example: click Karakter x has 3 words against 2 in
                // "click NAME". key and pref are guarded only by their count, so for them this
                // always prints usage.
                if (w.Count != Usage[w[0]].Split(' ').Length) Console.WriteLine("usage: " + Usage[w[0]]);
                break;
            default:
                Console.WriteLine("unknown command: " + w[0] + "; commands: frames N, " + string.Join(", ", Usage.Values) + ", tilt X, online, offline, pause");
                break;
        }
    }

    /// <summary>
    /// The number of words in each usage string is the number of words that command expects, which
    /// is how the check above uses it.
    /// </summary>
    static readonly Dictionary<string, string> Usage = new Dictionary<string, string>
    {
        ["click"] = "click NAME", ["drag"] = "drag NAME DY", ["key"] = "key NAME", ["touch"] = "touch A B",
        ["pass"] = "pass A B", ["send"] = "send NAME METHOD", ["show"] = "show NAME", ["pref"] = "pref KEY",
    };

    /// <summary>One line: active or not, position, sprite path, text, colour, fill amount, size.</summary>
    public static string Show(GameObject g)
    {
        // The status comes first: active in the hierarchy; active itself but under an inactive
        // ancestor; or inactive itself.
        var parts = new List<string> { g.activeInHierarchy ? "active" : g.activeSelf ? "inactive (parent hidden)" : "inactive", "position " + g.transform.position };
        var sprite = g.GetComponent<SpriteRenderer>()?.sprite;
        if (sprite != null) parts.Add("sprite " + sprite.path);
        // A TextMesh is preferred over a UI Text. Newlines print as \n so each result stays on one
        // line; for example, Hak\n1.
        var text = g.GetComponent<TextMesh>()?.text ?? g.GetComponent<Text>()?.text;
        if (text != null) parts.Add("text \"" + text.Replace("\n", "\\n") + "\"");
        var image = g.GetComponent<Image>();
        // The colour comes from an Image first, otherwise from a TextMesh. Fill is printed only
        // for objects with an Image.
        var color = image?.color ?? g.GetComponent<TextMesh>()?.color;
        if (color != null) parts.Add("colour " + color);
        if (image != null) parts.Add("fill " + image.fillAmount.ToString("0.###", CultureInfo.InvariantCulture));
        // The size comes from RectTransform.sizeDelta, otherwise from a BoxCollider2D. So
        // Clickable objects report their collider size and Panels report their rect size.
        var size = g.GetComponent<RectTransform>()?.sizeDelta ?? g.GetComponent<BoxCollider2D>()?.size;
        if (size != null) parts.Add("size " + size);
        return g.name + ": " + string.Join(", ", parts);
    }
}
