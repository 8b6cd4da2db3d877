/*
 * Turns each typed line into input for Engine and then, for most commands, steps Engine.Frame one
 * or more times. Execute splits the line and dispatches: touch, swipe and key set input before
 * frames, click and slide act on a UI component directly, and show walks the active hierarchy and
 * prints it. Click selects the button in the EventSystem before invoking it, and Scenes.Clicked
 * reads that selection to tell which prefab copy was pressed.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using StandIn;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The typed commands of the README: each turns into input for the stand-in engine and the
/// frames that carry it. What the game prints goes to standard output.
/// </summary>
public class CommandInterpreter
{
    /// <summary>
    /// Start point of every swipe, which then moves 150 px per frame from here.
    /// </summary>
    static readonly Vector2 Centre = new Vector2(540f, 960f);

    /// <summary>Runs one command line; false once the program should end.</summary>
    public bool Execute(string line)
    {
        // Runs of spaces collapse, so "click  next   level" gives rest "next level". A blank line
        // yields no words and is ignored.
        string[] words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return true;
        string rest = string.Join(" ", words.Skip(1));
        switch (words[0])
        {
            case "show": Show(); break;
            case "click": Click(rest); break;
            case "swipe": Swipe(rest); break;
            // The when guards send a wrong word count, or a key name that Enum.TryParse cannot
            // match ignoring case, on to the default branch and its "unknown command" message.
            case "touch" when words.Length == 3:
                var at = new Vector2(Number(words[1]), Number(words[2]));
                Touch(at, TouchPhase.Began);
                Touch(at, TouchPhase.Ended);
                break;
            case "key" when Enum.TryParse(rest, true, out KeyCode key):
                Engine.SetKey(key);
                Engine.Frame();
                break;
            case "slide" when words.Length == 3: Slide(words[1], Number(words[2])); break;
            case "wait" when words.Length == 2:
                // Sixty frames per requested second: "wait 1.5" gives Math.Round(90) = 90 frames.
                // The loop stops early once quit is requested, and zero or negative times run no
                // frame.
                for (int i = (int)Math.Round(Number(words[1]) * 60); i > 0 && !Engine.QuitRequested; i--) Engine.Frame();
                break;
            case "suspend":
                Engine.SendApplicationPause(true);
                Engine.SendApplicationPause(false);
                Engine.Frame();
                break;
            case "quit": return false;
            default: Console.WriteLine("unknown command: " + line.Trim()); break;
        }
        // Any command may set Engine.QuitRequested, and returning its negation ends the read loop
        // in Program.Main.
        return !Engine.QuitRequested;
    }

    static float Number(string text) => float.Parse(text, CultureInfo.InvariantCulture);

    static void Touch(Vector2 position, TouchPhase phase)
    {
        Engine.SetTouch(position, phase);
        Engine.Frame();
    }

    // One finger from the centre 300 px that way, on three frames.
    static void Swipe(string direction)
    {
        Vector2 step = direction switch
        {
            "left" => new Vector2(-150f, 0f), "right" => new Vector2(150f, 0f),
            "up" => new Vector2(0f, 150f), "down" => new Vector2(0f, -150f),
            _ => new Vector2(0f, 0f),
        };
        if (step.x == 0 && step.y == 0) { Console.WriteLine("swipe left, right, up or down"); return; }
        Touch(Centre, TouchPhase.Began);
        Touch(Centre + step, TouchPhase.Moved);
        // For "left" this gives Began at (540,960), Moved at (390,960) and Ended at (240,960),
        // each on its own frame.
        Touch(Centre + step * 2f, TouchPhase.Ended);
    }

    static void Click(string name)
    {
        // The first enabled button in FindAll order is taken, matched by object name or by its
        // Label text. A non-interactable match is found but then ignored, with no frame run.
        Button button = Engine.FindAll<Button>().FirstOrDefault(b => b.enabled && (b.name == name || Label(b.gameObject) == name));
        if (button == null) { Console.WriteLine("no button " + name); return; }
        if (!button.interactable) return;
        // Selecting first lets listeners read currentSelectedGameObject, which Scenes.Clicked uses
        // to tell which prefab copy was pressed.
        EventSystem.current.SetSelectedGameObject(button.gameObject);
        // A throwing listener is reported and the frame still runs, so the session goes on.
        try { button.onClick.Invoke(); }
        catch (Exception e) { Engine.Report(e); }
        Engine.Frame();
    }

    static void Slide(string name, float value)
    {
        Slider slider = Engine.FindAll<Slider>().FirstOrDefault(s => s.name == name);
        if (slider == null) { Console.WriteLine("no slider " + name); return; }
        try { slider.value = value; }
        catch (Exception e) { Engine.Report(e); }
        Engine.Frame();
    }

    /// <summary>
    /// TextMeshPro text wins. When that is missing or null, the legacy Text is read; the result is
    /// null if neither exists.
    /// </summary>
    static string Text(GameObject g) =>
        g.GetComponent<TextMeshProUGUI>()?.text ?? g.GetComponent<Text>()?.text;

    /// <summary>
    /// Preorder list of descendants that skips any child whose activeSelf is false, together with
    /// its whole subtree.
    /// </summary>
    static IEnumerable<GameObject> Below(GameObject g) =>
        Engine.Children(g).Where(c => c.activeSelf).SelectMany(c => new[] { c }.Concat(Below(c)));

    /// <summary>
    /// Takes the first non-empty text in that order. A shop block button with no Text child is
    /// therefore named by its Cost grandchild; the result is an empty string when nothing is found.
    /// </summary>
    static string Label(GameObject button) =>
        Below(button).Select(Text).FirstOrDefault(t => !string.IsNullOrEmpty(t)) ?? string.Empty;

    /// <summary>Prints the active scene's name and every active object that shows something.</summary>
    public static void Show()
    {
        Console.WriteLine("== " + SceneManager.GetActiveScene().name + " ==");
        var lines = new List<(int depth, string text, bool token)>();
        foreach (GameObject root in Engine.Roots().Where(r => r.activeInHierarchy)) Walk(root, 0, lines);
        string pending = null;
        int pendingDepth = 0;
        foreach (var (depth, text, token) in lines)
        {
            // Tokens at the same depth share a line while the two texts total under 100
            // characters. For example, "[Play: play]" and "[Endless: endless]" at depth 1 print
            // together, indented two spaces. Any text line flushes the pending tokens and then
            // prints alone.
            if (token && pending != null && depth == pendingDepth && pending.Length + text.Length < 100) { pending += " " + text; continue; }
            if (pending != null) Console.WriteLine(new string(' ', 2 * pendingDepth) + pending);
            if (token) { pending = text; pendingDepth = depth; }
            else { pending = null; Console.WriteLine(new string(' ', 2 * depth) + text); }
        }
        if (pending != null) Console.WriteLine(new string(' ', 2 * pendingDepth) + pending);

        RotatePlayer player = Engine.FindAll<RotatePlayer>().FirstOrDefault();
        TargetRotation target = Engine.FindAll<TargetRotation>().FirstOrDefault();
        if (player?.GetPlayerList() != null) Console.WriteLine("player: " + string.Join(" ", player.GetPlayerList()));
        if (target?.GetTargetList() != null) Console.WriteLine("target: " + string.Join(" ", target.GetTargetList()));
    }

    static void Walk(GameObject g, int depth, List<(int, string, bool)> lines)
    {
        string name = g.name.Replace("(Clone)", "");
        var button = g.GetComponent<Button>();
        var slider = g.GetComponent<Slider>();
        // An enabled button becomes one token and its children are not walked, so its label and
        // visible image names appear only inside the brackets.
        if (button != null && button.enabled)
        {
            string label = Label(g);
            string images = string.Concat(Below(g).Where(c => c.GetComponent<Image>() is Image i && i.color.a > 0).Select(c => " " + c.name));
            // A Play button labelled "play" that is not interactable prints "[Play: play (off)]".
            // LevelButton copies show only their label.
            string shown = name == "LevelButton" ? label : name + (label == "" ? "" : ": " + label);
            lines.Add((depth, "[" + shown + images + (button.interactable ? "" : " (off)") + "]", true));
            return;
        }
        // Slider values print with up to two decimals, so 0.5 gives "<SoundVolumeSlider 0.5>".
        if (slider != null) { lines.Add((depth, "<" + name + " " + slider.value.ToString("0.##", CultureInfo.InvariantCulture) + ">", true)); return; }
        string text = Text(g);
        if (!string.IsNullOrEmpty(text)) lines.Add((depth, name + ": \"" + text.Replace("\n", " / ") + "\"", false));
        else if (g.GetComponent<Image>() is Image image && image.color.a > 0) lines.Add((depth, "(" + name + ")", true));
        // Text and image objects still have their active children walked, one depth deeper.
        foreach (GameObject child in Engine.Children(g).Where(c => c.activeSelf)) Walk(child, depth + 1, lines);
    }
}
