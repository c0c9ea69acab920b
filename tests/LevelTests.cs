/*
 * Drives the game frame by frame through the Play helpers and checks how a level behaves: the
 * countdown, the rating prompt, keyboard and touch control, the HUD and pause, pickups, axe
 * throwing, enemy and platform patrols, coconut traps, game over and level completion. Each test
 * starts from the menu or a new game. It advances a fixed number of frames, or waits with Until,
 * and then asserts on drawn GUI items, the Engine log and live objects, counted sounds, saved
 * PlayerPrefs and state fields such as gameIsRunning. Range and ToThePlatform are shared helpers:
 * Range samples one coordinate over many frames, and ToThePlatform plays up to the moving platform
 * so later tests can begin there.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

public class LevelTests
{
    [Fact]
    public void CountdownShowsGetReadyAndEachNumberForASecondThenTheGameRuns()
    {
        Menu();
        Click(NewGameX, NewGameY);
        // After 25 frames the first countdown image must already be up.
        Frames(25);
        // Each image has to appear together with GET READY while play is still halted, and the
        // next one follows 50 frames later, so the four steps take 200 frames.
        foreach (var number in new[] { "countDown3", "countDown2", "countDown1", "countDownGo" })
        {
            Assert.True(Drawn("GET READY") && Drawn(number) && !G.gameIsRunning);
            Frames(50);
        }
        Assert.True(G.gameIsRunning && !Drawn("GET READY"));
        Frames(10);
        // The Player reading must pass 0.5 within ten frames of the countdown ending, which shows
        // that the run starts as soon as play does.
        Assert.True(X("Player") > 0.5f);
    }

    [Fact]
    public void LevelThreeAsksForARatingOnceAndYesOpensTheStore()
    {
        // Entry 1 is saved with stars and unlocked, which opens the button at (610, 330);
        // MenuTests shows that this button loads Level3.
        var prefs = Prefs("1JunglelevelNo=2", "1JunglelevelStars=2", "1JunglelevelUnlocked=1");
        Menu(prefs);
        Click(LevelSelectX, LevelSelectY);
        Click(610, 330);
        Frames(100);
        // Even after 100 frames the countdown has not begun, so the rating prompt holds it back
        // until it is answered.
        Assert.True(Drawn("guiAskToRate") && !Drawn("GET READY") && !G.gameIsRunning);
        Click(InGameYesX, InGameYesY);
        Assert.Equal("url https://play.google.com/store/apps/details?id=com.briravik.JungleBungle", Engine.Log.Last());
        // The answer is stored in PlayerPrefs, and that stored key is what stops the prompt from
        // appearing a second time.
        Assert.True(PlayerPrefs.HasKey("JungleBungledRate"));
        Frames(1);
        Assert.True(Drawn("GET READY") && !Drawn("guiAskToRate"));
        // The countdown is four 50-frame steps, which fits inside the 210 frames given here.
        Until(() => G.gameIsRunning, 210);

        // The same prefs file is loaded again, so the saved answer is read back and GET READY
        // appears within two frames, with no prompt.
        Menu(prefs);
        Click(LevelSelectX, LevelSelectY);
        Click(610, 330);
        Frames(2);
        Assert.True(Drawn("GET READY") && !Drawn("guiAskToRate"));
    }

    [Fact]
    public void RatingNoAlsoSavesTheAnswerAndStartsTheCountdown()
    {
        Menu(Prefs("1JunglelevelNo=2", "1JunglelevelStars=2", "1JunglelevelUnlocked=1"));
        Click(LevelSelectX, LevelSelectY);
        Click(610, 330);
        Frames(2);
        Click(InGameNoX, InGameNoY);
        Assert.True(PlayerPrefs.HasKey("JungleBungledRate"));
        // Answering No saves the key like Yes does, but writes no url entry to the log.
        Assert.DoesNotContain(Engine.Log, entry => entry.StartsWith("url"));
        Until(() => G.gameIsRunning, 210);
    }

    [Fact]
    public void KeysStopAndRunThePlayerAndSpaceJumpsOncePerPress()
    {
        NewGame();
        Frames(5);
        // The left key stops the run; the Player reading must not change over the following 20
        // frames.
        Key("left");
        Frames(1);
        float stopped = X("Player");
        Frames(20);
        Assert.Equal(stopped, X("Player"));
        Key("right");
        Frames(10);
        Assert.True(X("Player") > stopped + 0.5f);
        var input = Find("Player").GetComponent<SimpleCharacterInput>();
        Key("up");
        // The up key sets input.y to 1 for one frame only, and the next frame resets it to 0.
        Assert.Equal(1, input.y);
        Frames(1);
        Assert.Equal(0, input.y);
        float top = 0;
        // The space key is pressed on each of 50 frames, and top keeps the highest Player Y
        // reading seen. The peak goes above 2 and the player lands back at 0, yet only one
        // jumpSound plays, so presses made during a jump never start another.
        for (int i = 0; i < 50; i++)
        {
            Key("space");
            top = System.Math.Max(top, Y("Player"));
        }
        Assert.True(top > 2);
        Assert.Equal(0, Y("Player"));
        Assert.Equal(1, Sounds("jumpSound"));
    }

    [Fact]
    public void ATapStopsOrRunsThePlayerAndASwipeJumps()
    {
        NewGame();
        // A touch that starts and ends at the same point acts as a tap, and a tap toggles between
        // stopped and running, just as the keys do.
        Touch(640, 400, 640, 400);
        Frames(1);
        float stopped = X("Player");
        Frames(20);
        Assert.Equal(stopped, X("Player"));
        Touch(640, 400, 640, 400);
        Frames(10);
        Assert.True(X("Player") > stopped + 0.5f);
        // A vertical drag of 300 pixels counts as a swipe, and it must lift the Player Y reading
        // above 1 within ten frames.
        Touch(640, 600, 640, 300);
        Frames(10);
        Assert.True(Y("Player") > 1);
    }

    [Fact]
    public void HudShowsScoreLevelAndAxesAndPauseHoldsThePlayerAndTheWorld()
    {
        NewGame();
        Assert.True(Drawn("Score:0") && Drawn("Level:1"));
        // The HUD draws one axe icon for each axe held, and a run starts with three.
        Assert.Equal(3, Engine.Gui.Count(item => item.EndsWith(" guiAxe")));
        Click(240, 540);
        Frames(1);
        Assert.True(G.pauseGame && Drawn("guiPauseOffButton"));
        float player = X("Player"), barrel = X("Barrel"), platform = X("MoveLeftToRight");
        Frames(50);
        // Comparing the readings as one tuple shows that the player, the barrel and the platform
        // all stay still while the game is paused.
        Assert.Equal((player, barrel, platform), (X("Player"), X("Barrel"), X("MoveLeftToRight")));
        Click(240, 540);
        Frames(5);
        Assert.False(G.pauseGame);
        // After resuming, the Barrel reading decreases while the Player reading increases, because
        // the barrel moves the opposite way.
        Assert.True(X("Player") > player && X("Barrel") < barrel);
    }

    [Fact]
    public void PickupsScoreCountPlayTheirSoundAndSpawnAnEffectThatFliesOff()
    {
        NewGame();
        Until(() => G.coinsCollected == 1);
        // The first coin raises the score to 1 and plays one coinSound.
        Assert.Equal((1, 1), (G.gameScore, Sounds("coinSound")));
        var effect = Find("CoinEffect(Clone)");
        var start = effect.transform.position;
        Frames(10);
        // The effect must travel more than 0.9 in ten frames. After 55 frames in total, Unity's
        // bool conversion of the destroyed object is false, so the effect is gone.
        Assert.True((effect.transform.position - start).magnitude > 0.9f);
        Frames(45);
        Assert.False(effect);

        Until(() => G.coinsCollected == 5);
        JumpAt("Gem", 2.8f);
        Until(() => G.gemsCollected == 1, 60);
        // After five coins the score is 5, and one gem brings it to 7, so a gem is worth 2 points.
        Assert.Equal((7, 1), (G.gameScore, Sounds("gemSound")));
        Assert.NotNull(Find("GemEffect(Clone)"));

        Tap("Snake");
        Until(() => Find("Snake") == null);
        // The thrown axe lowers axeQty to 2. Collecting the AxePickup then adds one point and
        // brings the axes back up to 3.
        Assert.Equal(2, G.axeQty);
        int score = G.gameScore;
        Until(() => Find("AxePickup") == null);
        Assert.Equal((3, score + 1, 1), (G.axeQty, G.gameScore, Sounds("itemSound")));
    }

    [Fact]
    public void AnAxePickupNeverRaisesTheAxesAboveThree()
    {
        NewGame();
        JumpAt("Snake", 3.5f);
        Until(() => Find("AxePickup") == null);
        Assert.False(G.gameOver);
        // Here the pickup is reached with three axes still held: the count stays at 3 while the
        // score reaches 6.
        Assert.Equal(3, G.axeQty);
        Assert.Equal(6, G.gameScore);
    }

    [Fact]
    public void TappingTheSnakeShowsTheSparkThenThrowsAnAxeThatKillsIt()
    {
        NewGame();
        // The tap is only made once the Snake is less than 9 ahead of the player.
        Until(() => X("Snake") - X("Player") < 9);
        Tap("Snake");
        Assert.NotNull(Find("Spark(Clone)"));
        // The Spark appears at once, but the axe only spawns between frame 24 and frame 26 after
        // the tap.
        Frames(24);
        Assert.Null(Find("Axe(Clone)"));
        Frames(2);
        var axe = Find("Axe(Clone)");
        var gun = Find("Gun").transform.position;
        Assert.Equal(2, G.axeQty);
        // The axe spawns within 0.5 of the Gun, and two frames later it has turned away from
        // identity.
        Assert.True((axe.transform.position - gun).magnitude < 0.5f);
        Frames(2);
        Assert.NotEqual(Quaternion.identity.z, axe.transform.rotation.z);
        int score = G.gameScore, coins = G.coinsCollected;
        Until(() => Find("Snake") == null, 150);
        Frames(1);
        Assert.False(axe);
        Assert.NotNull(Find("SnakeDie(Clone)"));
        // Killing the snake adds one point and one coin and plays a single boingSound, and the axe
        // is removed one frame after the snake.
        Assert.Equal((score + 1, coins + 1, 1), (G.gameScore, G.coinsCollected, Sounds("boingSound")));
    }

    [Fact]
    public void WithNoAxesLeftATapThrowsNothing()
    {
        NewGame();
        // The player is stopped first. Three taps on the Snail, each followed by the 26 frames an
        // axe needs to spawn, use up all three axes.
        Key("left");
        for (int i = 0; i < 3; i++)
        {
            Tap("Snail");
            Frames(26);
        }
        Assert.Equal(0, G.axeQty);
        Tap("Snake");
        Frames(40);
        // With no axes left, a tap makes no Spark and throws no fourth axe, so the Snake survives.
        Assert.Null(Find("Spark(Clone)"));
        Assert.Equal(3, Engine.Live.Count(o => o.name == "Axe(Clone)"));
        Assert.NotNull(Find("Snake"));
    }

    /// <summary>
    /// Steps the engine one frame at a time for the given number of frames and records the lowest
    /// and highest value of one coordinate: Y for SmallPlatform and X for everything else. Starting
    /// from float.MaxValue and float.MinValue means the first sample sets both bounds; with zero
    /// frames the result stays (MaxValue, MinValue).
    /// </summary>
    static (float, float) Range(string name, int frames)
    {
        float low = float.MaxValue, high = float.MinValue;
        for (int i = 0; i < frames; i++)
        {
            Engine.Step();
            var p = Find(name).transform.position;
            float v = name == "SmallPlatform" ? p.y : p.x;
            low = System.Math.Min(low, v);
            high = System.Math.Max(high, v);
        }
        return (low, high);
    }

    [Fact]
    public void SnakeAndSnailPatrolBetweenTheirBounds()
    {
        Menu();
        Click(NewGameX, NewGameY);
        // 260 frames cover the 225-frame countdown and leave the patrols running before sampling
        // begins.
        Frames(260);
        var (low, high) = Range("Snake", 300);
        // Over 300 frames the Snake patrols between 16 and 21, and the Snail between 34 and 39.
        Assert.InRange(low, 15.9f, 16.1f);
        Assert.InRange(high, 20.9f, 21.1f);
        (low, high) = Range("Snail", 300);
        Assert.InRange(low, 33.9f, 34.1f);
        Assert.InRange(high, 38.9f, 39.1f);
    }

    /// <summary>Kills the snake and jumps the barrel, up to the moving platform that takes the player on.</summary>
    static void ToThePlatform()
    {
        NewGame();
        float barrel = X("Barrel");
        Frames(10);
        // The barrel moves 0.5 against the player in ten frames, which is 0.05 per frame.
        Assert.InRange(X("Barrel"), barrel - 0.51f, barrel - 0.49f);
        Until(() => X("Snake") - X("Player") < 9);
        Tap("Snake");
        JumpAt("Barrel", 3.7f);
        // The player becomes a child of the platform when it lands on it; a non-null parent
        // therefore marks the ride.
        Until(() => Find("Player").transform.parent != null);
    }

    [Fact]
    public void CoconutTrapsSpawnOneCoconutEachAndARollingCoconutEndsTheGame()
    {
        ToThePlatform();
        Key("right");
        // The drop trap removes itself when it fires and leaves exactly one coconut at (89, 10.5).
        Until(() => Find("CoconutDrop") == null);
        Assert.Equal(new Vector3(89, 10.5f, 0), Find("Coconut(Clone)").transform.position);
        Until(() => Find("CoconutRoll") == null);
        // Live.Last picks the newest coconut, which is the one the roll trap spawned at (96, 0.5).
        var rolling = Engine.Live.Last(o => o.name == "Coconut(Clone)");
        Assert.Equal(new Vector3(96, 0.5f, 0), rolling.transform.position);
        Frames(10);
        // The rolling coconut moves about 0.5 left in ten frames, and the two traps together have
        // made exactly two coconuts.
        Assert.InRange(rolling.transform.position.x, 95.4f, 95.6f);
        Assert.Equal(2, Engine.Live.Count(o => o.name == "Coconut(Clone)"));
        Until(() => G.gameOver, 200);
        Assert.Equal(1, Sounds("gameOverSound"));
        Frames(2);
        float player = X("Player"), coconut = rolling.transform.position.x;
        Frames(20);
        // After game over neither the player nor the coconut moves.
        Assert.Equal((player, coconut), (X("Player"), rolling.transform.position.x));
    }

    [Fact]
    public void GameOverShowsItsBoxThreeSecondsLaterAndRestartReloadsTheLevelFromZero()
    {
        NewGame();
        Until(() => G.gameOver);
        Assert.True(G.gameScore > 0);
        Assert.Equal(1, Sounds("gameOverSound"));
        Frames(140);
        // The game over box is not shown 140 frames after game over, but it is shown by frame 150.
        Assert.False(Drawn("guiGameOver"));
        Frames(10);
        Assert.True(Drawn("guiGameOver") && Drawn("guiRestartButton") && Drawn("guiMenuButton"));
        // The point (560, 200) is Restart. One frame later Level1 is logged and the score, coins
        // and game over flag are already reset.
        Click(560, 200);
        Frames(1);
        Assert.Equal("load Level1", Engine.Log.Last());
        Assert.Equal((0, 0, false), (G.gameScore, G.coinsCollected, G.gameOver));
        Assert.True(Drawn("GET READY"));
        Until(() => G.gameIsRunning, 210);
        Frames(10);
        Assert.True(X("Player") > 0.5f);
    }

    [Fact]
    public void PlatformsMoveBetweenTheirBounds()
    {
        NewGame();
        // The SmallPlatform moves vertically from about 1 to between 11 and 12 over 600 frames.
        // The MoveLeftToRight platform moves horizontally from about 45 to between 55 and 56.
        var (low, high) = Range("SmallPlatform", 600);
        Assert.InRange(low, 0.9f, 1.1f);
        Assert.InRange(high, 10.9f, 12.1f);
        (low, high) = Range("MoveLeftToRight", 200);
        Assert.InRange(low, 44.8f, 45.1f);
        Assert.InRange(high, 54.9f, 56.1f);
    }

    [Fact]
    public void ThePlatformCarriesThePlayerTheFadingPlatformGoesAndTheHiddenSpriteShows()
    {
        ToThePlatform();
        var hidden = Find("HiddenSprite").GetComponent<SpriteRenderer>();
        // The hidden sprite starts fully transparent.
        Assert.Equal(0, hidden.color.a);
        float platform = X("MoveLeftToRight"), offset = X("Player") - platform;
        Frames(20);
        Assert.NotEqual(platform, X("MoveLeftToRight"));
        // The gap between the player and the platform holds to three decimal places while the
        // platform moves, which shows the player is being carried.
        Assert.Equal(offset, X("Player") - X("MoveLeftToRight"), 3);
        Key("right");
        // Running right leaves the platform, and the parent is cleared within 60 frames.
        Until(() => Find("Player").transform.parent == null, 60);
        var fading = Find("FadingPlatform");
        var sprite = fading.GetComponent<SpriteRenderer>();
        // The fade begins when alpha first drops below 1. About 25 frames later alpha is near 0.5,
        // and once the platform is destroyed the hidden sprite becomes opaque.
        Until(() => sprite.color.a < 1);
        Frames(25);
        Assert.InRange(sprite.color.a, 0.4f, 0.6f);
        Until(() => !fading, 30);
        Assert.Equal(1, hidden.color.a);
    }

    [Fact]
    public void LevelCompleteCountsUpGivesThreeStarsSavesTheScoreAndNextLoadsTheNextLevel()
    {
        NewGame(Prefs());
        RunLevel(2);
        Frames(1);
        float stopped = X("Player");
        Frames(20);
        Assert.Equal(stopped, X("Player"));
        Assert.Contains(Engine.Live, o => o.name == "Firework(Clone)");
        Until(() => Drawn("guiLevelCompleteBox"), 150);
        // The last field of each count-up box rises over 15 frames, from 1 to 12 and from 1 to 2.
        Assert.Contains("box 710,274 128x128 1", Engine.Gui);
        Assert.Contains("box 720,280 128x128 1", Engine.Gui);
        Frames(15);
        Assert.Contains("box 710,274 128x128 12", Engine.Gui);
        Assert.Contains("box 720,280 128x128 2", Engine.Gui);
        Assert.True(Drawn("guiLevel3Stars") && Drawn("Score: 16") && Drawn("guiNextButton"));
        Assert.Equal(1, Sounds("clapSound"));
        Assert.True(Sounds("fireworkFX") > 0);
        Assert.Null(Find("Firework(Clone)"));
        // The result is saved under the entry 0 keys as score 16 with three stars, and
        // levelsClass[1] is marked unlocked.
        Assert.Equal((16, 3), (PlayerPrefs.GetInt("0JunglelevelScore"), PlayerPrefs.GetInt("0JunglelevelStars")));
        Assert.Equal(1, G.levelsClass[1].levelUnlocked);
        // The point (560, 320) is Next. It loads Level2 and sets gameLevel to 2 with the score and
        // the complete flag reset.
        Click(560, 320);
        Frames(1);
        Assert.Equal("load Level2", Engine.Log.Last());
        Assert.Equal((2, 0, false), (G.gameLevel, G.gameScore, G.levelComplete));
    }

    [Fact]
    public void BelowTheRatioTheLevelFailsWithOneStarKeepsTheBestScoreAndRestartPlaysItAgain()
    {
        // The saved best is 20 with three stars. This run ends with one star, so the saved values
        // must stay unchanged.
        NewGame(Prefs("0JunglelevelNo=1", "0JunglelevelScore=20", "0JunglelevelStars=3", "0JunglelevelUnlocked=1"));
        RunLevel(0);
        Until(() => Drawn("guiLevelCompleteBox"), 150);
        Assert.True(Drawn("guiLevelOneStar") && !Drawn("guiNextButton") && !Drawn("guiFailed"));
        // A failed level plays one failedSound, with no clap and no fireworks; guiFailed appears
        // 150 frames after the box.
        Assert.Equal((1, 0, 0), (Sounds("failedSound"), Sounds("clapSound"), Sounds("fireworkFX")));
        Frames(150);
        Assert.True(Drawn("guiFailed") && !Drawn("guiNextButton"));
        Assert.Equal((20, 3), (PlayerPrefs.GetInt("0JunglelevelScore"), PlayerPrefs.GetInt("0JunglelevelStars")));
        // The point (470, 320) is Restart on the level complete box. It reloads Level1 with the
        // run reset.
        Click(470, 320);
        Frames(1);
        Assert.Equal("load Level1", Engine.Log.Last());
        Assert.Equal((0, 0, false), (G.gameScore, G.coinsCollected, G.levelComplete));
    }

    [Fact]
    public void TheCameraFollowsThePlayer()
    {
        NewGame();
        Frames(50);
        float camera = X("Main Camera"), player = X("Player");
        Frames(50);
        // Over 50 frames the Main Camera reading changes by the Player's change within 0.2. It
        // stays between the Player reading and 6.4 beyond it, and its Y reading holds at 4.1.
        Assert.InRange(X("Main Camera") - camera, X("Player") - player - 0.2f, X("Player") - player + 0.2f);
        Assert.InRange(X("Main Camera"), X("Player"), X("Player") + 6.4f);
        Assert.Equal(4.1f, Y("Main Camera"), 3);
    }

    [Fact]
    public void SparkAndSnakeDeathGoAfterTheirTimeAndTheSparksChildStays()
    {
        NewGame();
        Tap("Snake");
        GameObject spark = Find("Spark(Clone)"), glow = Find("SparkGlow");
        // SparkGlow starts as a child of the Spark.
        Assert.Same(spark.transform, glow.transform.parent);
        Frames(48);
        Assert.True(spark);
        Frames(2);
        // The Spark is destroyed between frame 48 and frame 50, but the glow survives and is
        // detached.
        Assert.False(spark);
        Assert.True(glow && glow.transform.parent == null);
        Until(() => Find("SnakeDie(Clone)") != null, 200);
        var death = Find("SnakeDie(Clone)");
        Frames(49);
        // The SnakeDie effect lasts between 49 and 52 frames.
        Assert.True(death);
        Frames(3);
        Assert.False(death);
    }
}
