/*
 * Checks the menu scenes: the hand-off from splash to main menu, the screen fader, starting a new
 * game, the option toggles saved to the prefs file, the scrolling credits, level locks set by
 * saved stars, the back key, and the persistent GlobalVar object. Some tests send text commands
 * through Program.Execute and compare what it writes. Others use the Play helpers to click at
 * fixed screen points and assert on drawn items, the log, sounds and state fields. Passing the
 * same prefs file to a second Menu call shows what the first session saved.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

public class MenuTests
{
    [Fact]
    public void SplashShowsThenMainMenuLoadsWithItsButtons()
    {
        Scenes.Start();
        var output = new StringWriter();
        // After two frames the splash is loaded with only its background. By frame 160 the main
        // menu has loaded, and its three buttons are listed in draw order.
        Program.Execute("frames 2", output);
        Program.Execute("screen", output);
        Assert.Equal("load splash\ntexture 0,0 1280x800 guiMenuBackground\n", output.ToString());
        output = new StringWriter();
        Program.Execute("frames 158", output);
        Program.Execute("screen", output);
        Assert.Equal(new[] { "load mainMenu", "texture 0,0 1280x800 guiMenuBackground", "button 609,318 300x64 guiNewGameButton",
            "button 724,525 300x64 guiOptionsButton", "button 450,508 300x64 guiLevelSelect" }, output.ToString().Trim().Split('\n'));
    }

    [Fact]
    public void FaderClearsAtTheStartAndEndSceneFadesToBlackAndLoadsSceneZero()
    {
        Menu();
        var overlay = Find("Fader").GetComponent<GUITexture>();
        // The fader overlay starts enabled and mostly opaque, then clears and turns itself off
        // within 91 frames.
        Assert.True(overlay.enabled && overlay.color.a > 0.5f);
        Frames(91);
        Assert.False(overlay.enabled);
        Assert.Equal(0, overlay.color.a);
        var fader = Find("Fader").GetComponent<ScreenFader>();
        // EndScene is called on every frame until the splash load is logged. By then the overlay
        // is back on and at least 95% opaque.
        Until(() => { fader.EndScene(); return Engine.Log.Last() == "load splash"; }, 110);
        Assert.True(overlay.enabled && overlay.color.a >= 0.95f);
    }

    [Fact]
    public void NewGameResetsTheRunAndStartsLevelOneWithItsCountdown()
    {
        NewGame();
        Tap("Snake");
        Until(() => G.axeQty == 2 && G.gameScore > 0);
        Key("escape");
        // Escape followed by Yes leaves the running game for the menu, where New Game resets every
        // counter and flag before the next frame. The Level1 load follows one frame later.
        Click(InGameYesX, InGameYesY);
        Frames(2);
        Click(NewGameX, NewGameY);
        Assert.Equal(0, G.gameScore + G.coinsCollected + G.gemsCollected);
        Assert.Equal(3, G.axeQty);
        Assert.False(G.gameOver || G.levelComplete || G.gameIsRunning || G.showMainMenu);
        Frames(1);
        Assert.Equal("load Level1", Engine.Log.Last());
        Assert.True(Drawn("GET READY") && Drawn("countDown3"));
    }

    [Fact]
    public void OptionsSwapTheSettingsSaveThemAndANewRunRestoresThem()
    {
        var prefs = Prefs();
        Menu(prefs);
        Click(OptionsX, OptionsY);
        Assert.True(Drawn("guiFxOffButton") && Drawn("guiBGMOffButton"));
        // The point (500, 530) toggles sound effects and (900, 550) toggles music. Both clicks
        // still count a buttonTouchSound.
        Click(500, 530);
        Assert.False(G.playFX);
        Assert.True(Drawn("guiFxOnButton"));
        Click(900, 550);
        Assert.False(G.playBGMusic);
        Frames(1);
        Assert.False(Find("Music").GetComponent<AudioSource>().enabled);
        Assert.Equal(2, Sounds("buttonTouchSound"));
        Click(OkX, OkY);
        Assert.True(G.showMainMenu && !G.showOptionsMenu);

        Menu(prefs);
        // The second Menu call reads the saved settings back, so both settings load as off.
        // Opening options then plays no button sound.
        Assert.False(G.playFX || G.playBGMusic);
        Assert.False(Find("Music").GetComponent<AudioSource>().enabled);
        Click(OptionsX, OptionsY);
        Assert.Equal(0, Sounds("buttonTouchSound"));
        Click(500, 530);
        Click(900, 550);
        Frames(1);
        Assert.True(G.playFX && G.playBGMusic && Find("Music").GetComponent<AudioSource>().enabled);
        Assert.Equal(2, Sounds("buttonTouchSound"));
        // Toggling both settings back on rewrites the prefs file with two lines, each set to 1.
        Assert.Equal(new[] { "JungleBungledfxStatus=1", "JungleBungledBGMStatus=1" }, File.ReadAllLines(prefs));
    }

    /// <summary>
    /// Finds the one drawn item that ends in infoSprite and splits it on spaces and commas. For an
    /// item such as "texture 0,524 …" the pieces are texture, 0 and 524, so index 2 is the Y value.
    /// </summary>
    static float CreditsY() => float.Parse(Engine.Gui.Single(item => item.EndsWith(" infoSprite")).Split(' ', ',')[2]);

    [Fact]
    public void InfoScrollsTheCreditsUpAndStartsThemAgainFromTheBottom()
    {
        Menu();
        Click(OptionsX, OptionsY);
        Click(700, 340);
        // The credits start at 524 and rise by 40 in 50 frames. Once they pass below -499, they
        // restart from 524 within two frames.
        Assert.Equal(524, CreditsY());
        Frames(50);
        Assert.Equal(484, CreditsY(), 0.1);
        Until(() => CreditsY() < -499, 1300);
        Frames(2);
        Assert.Equal(524, CreditsY(), 1);
        Click(OkX, OkY);
        Assert.True(G.showMainMenu && !G.showInfo);
    }

    /// <summary>
    /// Counts the locked boxes drawn on the level select screen.
    /// </summary>
    static int Locked() => Engine.Gui.Count(item => item.EndsWith(" guiLevelLockedBox"));

    [Fact]
    public void LevelSelectOpensTheLevelsThatSavedStarsUnlock()
    {
        var prefs = Prefs();
        Menu(prefs);
        Click(LevelSelectX, LevelSelectY);
        // With empty prefs, nine levels are locked. The point (450, 330) opens level 1, and (680,
        // 320) on the finished level returns to the menu.
        Assert.Equal(9, Locked());
        Click(450, 330);
        Until(() => G.gameIsRunning);
        Assert.Contains("load Level1", Engine.Log);
        RunLevel(1);
        Frames(160);
        Click(680, 320);
        Frames(1);
        Assert.Equal("load mainMenu", Engine.Log.Last());

        Menu(prefs);
        Click(LevelSelectX, LevelSelectY);
        // Completing level 1 unlocks one more level, which now shows two stars and a score of 14.
        // The point (610, 330) stays locked and loads nothing.
        Assert.Equal(8, Locked());
        Assert.True(Drawn("guiLevelStar2") && Drawn("Score: 14"));
        Click(610, 330);
        Frames(2);
        Assert.DoesNotContain("load Level3", Engine.Log);
        Click(OkX, OkY);
        Assert.True(G.showMainMenu && !G.showLevelSelect);
        Click(LevelSelectX, LevelSelectY);
        Click(530, 330);
        Frames(1);
        Assert.Equal("load Level2", Engine.Log.Last());
        Assert.Equal(2, G.gameLevel);

        // Stars saved on entry 0 still open one level even though entry 1 is saved as locked, so
        // the count stays at 8.
        Menu(Prefs("0JunglelevelNo=1", "0JunglelevelStars=2", "0JunglelevelUnlocked=1",
            "1JunglelevelNo=2", "1JunglelevelStars=1", "1JunglelevelUnlocked=0"));
        Click(LevelSelectX, LevelSelectY);
        Assert.Equal(8, Locked());
    }

    [Fact]
    public void BackButtonAsksToQuitOnTheMenuAndReturnsFromTheOtherScreens()
    {
        Menu();
        Key("escape");
        Assert.True(Drawn("guiAskToQuit"));
        // While the quit prompt is up, New Game loads nothing.
        Click(NewGameX, NewGameY);
        Frames(1);
        Assert.DoesNotContain("load Level1", Engine.Log);
        Click(NoX, NoY);
        Frames(1);
        Assert.False(Drawn("guiAskToQuit"));
        Click(OptionsX, OptionsY);
        Key("escape");
        // Escape on the options or level select screen goes back to the main menu without raising
        // quitGame. Escape on the main menu asks to quit, and Yes logs quit.
        Assert.True(G.showMainMenu && !G.showOptionsMenu && !G.quitGame);
        Click(LevelSelectX, LevelSelectY);
        Key("escape");
        Assert.True(G.showMainMenu && !G.showLevelSelect && !G.quitGame);
        Key("escape");
        Click(YesX, YesY);
        Assert.Equal("quit", Engine.Log.Last());
    }

    [Fact]
    public void OneGlobalVarSurvivesLoadsAndTheCopyInAReloadedMenuDestroysItself()
    {
        Menu();
        var first = G;
        Click(NewGameX, NewGameY);
        Until(() => G.gameOver);
        Assert.Same(first, Find("GlobalVar").GetComponent<GlobalVar>());
        int score = G.gameScore;
        Frames(150);
        // The point (720, 200) is the menu button on the game over box, which is shown once 150
        // frames have passed.
        Click(720, 200);
        Frames(2);
        Assert.Equal("load mainMenu", Engine.Log.Last());
        Assert.Same(first, G);
        // After the reload only one GlobalVar is live, and it is the first instance with its score
        // kept, so the copy in the reloaded menu removed itself.
        Assert.Same(first, Assert.Single(Engine.Live, o => o.name == "GlobalVar").GetComponent<GlobalVar>());
        Assert.Equal(score, G.gameScore);
        Assert.True(G.showMainMenu);
    }
}
