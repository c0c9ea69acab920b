using System;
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

    public const float NewGameX = 700, NewGameY = 340, OptionsX = 800, OptionsY = 550, LevelSelectX = 500, LevelSelectY = 540;
    public const float OkX = 1150, OkY = 720, YesX = 710, YesY = 460, NoX = 560, NoY = 460;

    /// <summary>New Game from the main menu, then the countdown until the game runs.</summary>
    public static void NewGame(string prefs = null)
    {
        Menu(prefs);
        Click(NewGameX, NewGameY);
        Until(() => G.gameIsRunning);
    }

    /// <summary>Holds space when the named object is that far ahead of the player.</summary>
    public static void JumpAt(string name, float ahead)
    {
        Until(() => X(name) - X("Player") <= ahead);
        Key("space");
    }
}
