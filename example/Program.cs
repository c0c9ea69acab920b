// The start: does the engine's part (scenes, frames, input) and prints what the game does.
using System;
using System.IO;
using System.Linq;
using UnityEngine;

public static class Program
{
    public static void Main(string[] args)
    {
        // The first argument, if given, is the settings file that PlayerPrefs loads and rewrites.
        // Start only marks scene 0 as pending, so nothing is built until the first command steps a
        // frame.
        Scenes.Start(args.Length > 0 ? args[0] : null);
        string line;
        // Stops when the game asks to quit, at the end of input, or on a line that is just quit.
        while (!Engine.QuitRequested && (line = Console.ReadLine()) != null && line.Trim() != "quit")
            Execute(line, Console.Out);
    }

    /// <summary>Runs one command and prints the scene loads, sounds, URLs and quit that it caused.</summary>
    public static void Execute(string line, TextWriter output)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return;
        // Log entries before this index belong to earlier commands, so the final loop prints only
        // what this command caused.
        int seen = Engine.Log.Count;
        // A missing word gives the fallback. A word that is not a number makes float.Parse throw.
        // For example, "key w" holds w for 1 frame.
        float Arg(int i, float fallback = 0) => words.Length > i ? float.Parse(words[i]) : fallback;
        switch (words[0])
        {
            case "frames": Frames((int)Arg(1, 1)); break;
            case "key":
                // Hold sets a countdown that Step lowers once per frame. So "key space 3" holds
                // space, then steps exactly 3 frames, and the key is released after the third.
                Engine.Hold(words[1], (int)Arg(2, 1));
                Frames((int)Arg(2, 1));
                break;
            case "click":
                Engine.Click(Arg(1), Arg(2));
                Frames(1);
                break;
            case "tap":
            case "swipe":
                // A tap ends where it began. A swipe ends at words 3 and 4, as in "swipe 100 200
                // 600 200". Began and Ended fall in separate frames because Step clears touches.
                int end = words[0] == "swipe" ? 3 : 1;
                Engine.Touch(TouchPhase.Began, Arg(1), Arg(2));
                Frames(1);
                Engine.Touch(TouchPhase.Ended, Arg(end), Arg(end + 1));
                Frames(1);
                break;
            case "tapon":
                var target = GameObject.Find(words[1]);
                // Returning skips the log print, as the unknown-command case does.
                if (target == null) { output.WriteLine("no object " + words[1]); return; }
                Engine.Tap(target);
                Frames(1);
                break;
            case "screen":
                foreach (var item in Engine.Gui) output.WriteLine(item);
                break;
            case "objects":
                foreach (var o in Engine.Live) output.WriteLine(Describe(o));
                break;
            default: output.WriteLine("unknown command: " + words[0]); return;
        }
        foreach (var entry in Engine.Log.Skip(seen)) output.WriteLine(entry);
    }

    static void Frames(int count)
    {
        // Stops early once quit is requested, so no frame runs after Application.Quit.
        for (int i = 0; i < count && !Engine.QuitRequested; i++) Engine.Step();
    }

    static string Describe(GameObject o)
    {
        var text = o.name + " " + o.transform.position;
        if (o.transform.parent != null) text += " parent " + o.transform.parent.name;
        if (o.GetComponent<AudioSource>() is AudioSource audio) text += " audio " + (audio.enabled ? "on" : "off");
        if (o.GetComponent<GUITexture>() is GUITexture overlay) text += $" overlay {(overlay.enabled ? "on" : "off")} alpha {overlay.color.a:0.00}";
        if (o.GetComponent<SpriteRenderer>() is SpriteRenderer sprite) text += $" alpha {sprite.color.a:0.00}";
        return text;
    }
}
