using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Drives the example's scenes through the engine stand-in's input, as a player would.</summary>
static class Play
{
    public static GlobalVar G => GlobalVar.globalVar;
    public static GameObject Find(string name) => GameObject.Find(name);
    public static float X(string name) => Find(name).transform.position.x;
    public static float Y(string name) => Find(name).transform.position.y;
    public static bool Drawn(string content) => Engine.Gui.Any(item => item.EndsWith(" " + content));
    public static int Sounds(string clip) => Engine.Log.Count(entry => entry == "sound " + clip);

    public static void Frames(int count)
    {
        for (int i = 0; i < count; i++) Engine.Step();
    }

    /// <summary>Runs frames until the condition holds; fails after max frames.</summary>
    public static void Until(Func<bool> condition, int max = 3000)
    {
        for (int i = 0; !condition(); i++)
        {
            Assert.True(i < max, "condition not reached");
            Engine.Step();
        }
    }

    public static void Click(float x, float y)
    {
        Engine.Click(x, y);
        Engine.Step();
    }

    public static void Key(string name, int frames = 1)
    {
        Engine.Hold(name, frames);
        Frames(frames);
    }

    public static void Touch(float x1, float y1, float x2, float y2)
    {
        Engine.Touch(TouchPhase.Began, x1, y1);
        Engine.Step();
        Engine.Touch(TouchPhase.Ended, x2, y2);
        Engine.Step();
    }

    public static void Tap(string name)
    {
        Engine.Tap(Find(name));
        Engine.Step();
    }

    /// <summary>A fresh start, 3 s on: the main menu.</summary>
    public static void Menu(string prefs = null)
    {
        Scenes.Start(prefs);
        Frames(160);
    }

    /// <summary>A PlayerPrefs file holding what an earlier run saved.</summary>
    public static string Prefs(params string[] lines)
    {
        var path = Path.GetTempFileName();
        File.WriteAllLines(path, lines);
        return path;
    }

    public const float NewGameX = 700, NewGameY = 340, OptionsX = 800, OptionsY = 550, LevelSelectX = 500, LevelSelectY = 540;
    public const float OkX = 1150, OkY = 720, YesX = 710, YesY = 460, NoX = 560, NoY = 460;
    public const float InGameYesX = 900, InGameYesY = 530, InGameNoX = 420, InGameNoY = 530;

    /// <summary>New Game from the main menu, then the countdown until the game runs.</summary>
    public static void NewGame(string prefs = null)
    {
        Menu(prefs);
        Click(NewGameX, NewGameY);
        Until(() => G.gameIsRunning);
    }

    /// <summary>Holds space when an object of that name, below y 5, is that far ahead of the player.</summary>
    public static void JumpAt(string name, float ahead)
    {
        Until(() => Engine.Live.Any(o => o.name == name && o.transform.position.y < 5
            && o.transform.position.x > X("Player") && o.transform.position.x - X("Player") <= ahead));
        Key("space");
    }

    /// <summary>
    /// The route through a level: jumps for as many of the two high gems as asked, throws an axe
    /// at the snake, jumps the barrel, runs off the moving platform, jumps the rolling coconut.
    /// </summary>
    public static void RunLevel(int gems)
    {
        if (gems > 0) JumpAt("Gem", 2.8f);
        Until(() => X("Snake") - X("Player") < 9);
        Tap("Snake");
        if (gems > 1) JumpAt("Gem", 2.8f);
        JumpAt("Barrel", 3.7f);
        Until(() => Find("Player").transform.parent != null);
        Key("right");
        JumpAt("Coconut(Clone)", 3.7f);
        Until(() => G.levelComplete);
    }
}
