// The start: a console program that plays Unity's part for Cricket Career. It registers the scene builders,
// loads the first scene, runs the engine loop and reads typed commands (one a line) from standard input.
using System;
using System.Globalization;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    public static int Main(string[] args)
    {
        // The invariant culture applies to threads started later, and the next line applies it to
        // this one, so float.Parse and ToString use "." as the decimal point, e.g. "slide volume
        // 0.5" reads as one half.
        CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        // Logging is on only when CRICKET_LOG is exactly "1"; any other value or an unset variable
        // leaves it off.
        Engine.LogToConsole = Environment.GetEnvironmentVariable("CRICKET_LOG") == "1";
        Scenes.Start();
        Console.WriteLine("Cricket Career. Commands: tap <button>, type <field> <text>, choose <dropdown> <n>, " +
                          "toggle <name> on|off, slide <slider> <value>, swipe <direction>, key <keys>, wait <seconds>, screen, prefs <key>, quit");
        string line;
        // The loop ends at end of input, when ReadLine returns null, or once Engine.QuitRequested
        // is set by something a command ran.
        while (!Engine.QuitRequested && (line = Console.ReadLine()) != null)
        {
            line = line.Trim();
            // Lines starting with # are skipped, so a command script piped in can carry its own
            // comment lines.
            if (line.Length == 0 || line.StartsWith("#")) continue;
            // The command is echoed so the output reads as a transcript of input and response.
            Console.WriteLine("> " + line);
            if (line == "quit") break;
            // Write, not WriteLine: every message Run returns already ends in a newline, and an
            // empty result prints nothing.
            Console.Write(Run(line));
        }
        return 0;
    }

    /// <summary>Runs one typed command and returns what it prints.</summary>
    public static string Run(string line)
    {
        // Splitting into at most three pieces keeps the rest of the line whole, e.g. "type
        // firstName Ravi Kumar" gives "type", "firstName" and "Ravi Kumar". Main only passes
        // trimmed, non-empty lines, so words[0] exists.
        string[] words = line.Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
        string cmd = words[0], name = words.Length > 1 ? words[1] : "", rest = words.Length > 2 ? words[2] : "";
        string result = "";
        switch (cmd)
        {
            case "tap":
                // A fresh PointerEventData reports the left button, which is the button
                // Button.OnPointerClick responds to.
                result = Act<Button>(name, b => b.OnPointerClick(new PointerEventData(EventSystem.current)));
                break;
            case "type":
                result = Act<InputField>(name, f => f.text = rest);
                break;
            case "choose":
                // The third word must be an option index that int.Parse accepts.
                result = Act<Dropdown>(name, d => d.value = int.Parse(rest));
                break;
            case "toggle":
                // Any word other than exactly "on" switches the toggle off, e.g. "toggle x On"
                // sets false.
                result = Act<Toggle>(name, t => t.isOn = rest == "on");
                break;
            case "slide":
                result = Act<Slider>(name, s => s.value = float.Parse(rest, CultureInfo.InvariantCulture));
                break;
            case "swipe":
                result = Swipe(name);
                break;
            case "key":
                // The second and third words are joined again because Keys wants the whole key
                // list, e.g. "key down s" passes "down s".
                result = Keys(name + " " + rest);
                break;
            case "wait":
                // "wait" returns here, so it skips the Engine.Frame call that the acting commands
                // get.
                Engine.Run(float.Parse(name, CultureInfo.InvariantCulture));
                return "";
            case "screen":
                return Screen();
            case "prefs":
                return name + " = " + Pref(name) + "\n";
            default:
                return "unknown command: " + cmd + "\n";
        }
        // Reached by the acting commands, even when the named part was not found.
        Engine.Frame();
        return result;
    }

    /// <summary>
    /// The order matters: index times 45 degrees gives the angle anticlockwise from screen right,
    /// so "up" at index 2 is 90 degrees and "downright" is 315.
    /// </summary>
    static readonly string[] Directions = { "right", "upright", "up", "upleft", "left", "downleft", "down", "downright" };

    /// <summary>A finger's drag across the active drag area (the batting joystick) in one of eight screen directions.</summary>
    static string Swipe(string direction)
    {
        int i = Array.IndexOf(Directions, direction);
        if (i < 0) return "swipe one of: " + string.Join(", ", Directions) + "\n";
        // The first active MonoBehaviour with an end-drag handler, in Engine.AllObjects order, is
        // the pad; begin-drag and drag handlers are optional.
        var pad = Engine.AllObjects.Where(g => g.activeInHierarchy).SelectMany(g => g.GetComponents<MonoBehaviour>())
            .FirstOrDefault(c => c is IEndDragHandler);
        if (pad == null) return "nothing to swipe on\n";
        float a = i * 45f * Mathf.Deg2Rad;
        // Worked case: "upleft" is index 3, so 135 degrees; cos and sin are about -0.707 and
        // 0.707, moving the end 141.4 units left and 141.4 up from the pad.
        Vector3 from = pad.transform.position, to = from + new Vector3(Mathf.Cos(a), Mathf.Sin(a), 0f) * 200f;
        // Engine.MousePosition is set to the start before OnBeginDrag and to the end before
        // OnDrag, so a handler that reads it sees the movement; the event data's own position is
        // never set.
        Engine.Do(() =>
        {
            var drag = new PointerEventData(EventSystem.current);
            Engine.MousePosition = from;
            (pad as IBeginDragHandler)?.OnBeginDrag(drag);
            Engine.MousePosition = to;
            (pad as IDragHandler)?.OnDrag(drag);
            ((IEndDragHandler)pad).OnEndDrag(drag);
        });
        return "";
    }

    /// <summary>
    /// KeyNames and KeyCodes are parallel: a name's index picks its KeyCode, so both arrays must
    /// keep the same order and length.
    /// </summary>
    static readonly string[] KeyNames = { "up", "down", "left", "right", "s" };
    static readonly KeyCode[] KeyCodes = { KeyCode.UpArrow, KeyCode.DownArrow, KeyCode.LeftArrow, KeyCode.RightArrow, KeyCode.S };

    /// <summary>Presses keys together, e.g. "down s": the arrows held as S is pressed (the practice batsman's shot).</summary>
    static string Keys(string names)
    {
        string[] keys = names.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // Every name is checked before any key is pressed, so one bad name presses nothing.
        if (keys.Length == 0 || keys.Any(k => Array.IndexOf(KeyNames, k) < 0)) return "key one or more of: " + string.Join(", ", KeyNames) + "\n";
        foreach (string k in keys) Engine.PressKey(KeyCodes[Array.IndexOf(KeyNames, k)]);
        return "";
    }

    static string Pref(string key)
    {
        // A key that was never stored answers "(not set)" rather than a default value.
        if (!PlayerPrefs.HasKey(key)) return "(not set)";
        // Tries the string, then the int (with int.MinValue as the not-an-int marker), then the
        // float.
        string s = PlayerPrefs.GetString(key, null);
        if (s != null) return s;
        int i = PlayerPrefs.GetInt(key, int.MinValue);
        return i != int.MinValue ? i.ToString() : PlayerPrefs.GetFloat(key).ToString(CultureInfo.InvariantCulture);
    }

    static string Act<T>(string name, Action<T> act) where T : Component
    {
        // Only active objects with exactly this name count, and a same-named object without a T is
        // passed over for a later one.
        T part = Engine.AllObjects.Where(g => g.name == name && g.activeInHierarchy)
            .Select(g => g.GetComponent<T>()).FirstOrDefault(c => c != null);
        if (part == null) return "no active " + typeof(T).Name + " named " + name + "\n";
        // The action goes to Engine.Do instead of being called here.
        Engine.Do(() => act(part));
        return "";
    }

    /// <summary>What the active texts show, one "object: text" a line.</summary>
    public static string Screen()
    {
        // Both legacy Text and TextMeshPro texts are collected, and empty texts are dropped, so an
        // object with two texts gives two lines.
        var lines = Engine.AllObjects.Where(g => g.activeInHierarchy).SelectMany(g =>
            g.GetComponents<Text>().Select(t => t.text).Concat(g.GetComponents<TMP_Text>().Select(t => t.text))
             .Where(s => !string.IsNullOrEmpty(s)).Select(s => g.name + ": " + s));
        // Buttons are listed by their object's name, the name "tap" needs; only a Button being
        // present is checked.
        var buttons = Engine.AllObjects.Where(g => g.activeInHierarchy && g.GetComponent<Button>() != null).Select(g => g.name);
        return "[" + SceneManager.GetActiveScene().name + "]\n" + string.Join("", lines.Select(l => l + "\n")) + "buttons: " + string.Join(", ", buttons) + "\n";
    }
}
