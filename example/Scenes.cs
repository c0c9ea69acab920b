// The scenes, built in code from the game's own classes, as the Unity editor would hold them.
// Art and sound are blank placeholders named after the fields that hold them.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Each scene is a builder that Engine runs when that scene loads. The Prefabs made once in Start
/// are shared by every load.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Level places exactly this many coins in a loop, and the main menu's level table expects both
    /// counts. The two gems, however, are placed by hand.
    /// </summary>
    public const int LevelCoins = 10, LevelGems = 2;

    /// <summary>Forgets the last run, registers the scenes in build order and loads scene 0.</summary>
    public static void Start(string prefsFile = null)
    {
        // Reset clears PrefsFile and sets the Linux platform, so both must be set after it.
        // Assigning PrefsFile also loads that file.
        Engine.Reset();
        Engine.PrefsFile = prefsFile;
        Application.platform = RuntimePlatform.Android;
        var p = new Prefabs();
        // Registration order gives the build indices: splash is 0, mainMenu is 1, and Level1 to
        // Level10 are 2 to 11.
        Engine.AddScene("splash", () =>
        {
            var splash = Make("Splash", 0, 0);
            Add<SplashGui>(splash);
            Add<ShowSplash>(splash);
            Fader();
        });
        Engine.AddScene("mainMenu", () => MainMenu(p));
        // Every level scene runs the same Level builder. The loop index only names the scenes.
        for (int i = 1; i <= 10; i++) Engine.AddScene("Level" + i, () => Level(p));
        Application.LoadLevel(0);
    }

    /// <summary>
    /// Engine.Prefab flags these objects, so they and their children are never live. Scene loads do
    /// not kill them and they get no messages; only their clones do.
    /// </summary>
    class Prefabs
    {
        /// <summary>
        /// Field initializers run before the constructor body, so both effect prefabs exist before
        /// the others are made.
        /// </summary>
        public GameObject coinEffect = Effect("CoinEffect"), gemEffect = Effect("GemEffect"), snakeDie, spark, firework, coconut, axe;

        public Prefabs()
        {
            Add<DestroyTimer>(snakeDie = Engine.Prefab("SnakeDie"));
            Add<TimedObjectDestructor>(spark = Engine.Prefab("Spark")).detachChildren = true;
            // SparkGlow becomes a child of the spark prefab, so each Instantiate of spark copies
            // it too.
            Make("SparkGlow", 0, 0, spark.transform);
            Add<DestroyFireWork>(firework = Engine.Prefab("Firework"));
            Add<Coconut>(coconut = Engine.Prefab("Coconut"));
            Add<DeathDetect>(coconut);
            // A contact counts as a trigger when either box is one. The coconut's DeathDetect
            // therefore hears OnTriggerEnter, while the axe's solid box gets OnCollisionEnter only
            // from other solid boxes.
            Box(coconut, true);
            axe = Engine.Prefab("Axe");
            axe.tag = "Axe";
            Add<MoveBullet>(axe);
            Add<AudioSource>(axe);
            Box(axe, false);
        }

        static GameObject Effect(string name)
        {
            var effect = Engine.Prefab(name);
            Add<DestroyPrefabTimer>(effect);
            return effect;
        }
    }

    static void MainMenu(Prefabs p)
    {
        // Add runs this callback after the placeholder fill, so these tables are in place before
        // GlobalVar wakes on the next Step.
        Add<GlobalVar>(Make("GlobalVar", 0, 0), g =>
        {
            // Only level 1 starts unlocked. Every entry expects LevelCoins coins and LevelGems
            // gems.
            g.levelsClass = Enumerable.Range(1, 12).Select(n => new LevelsClass
            {
                levelNo = n, levelUnlocked = n == 1 ? 1 : 0, levelCoinQty = LevelCoins, levelGemQty = LevelGems
            }).ToArray();
            g.itemList = new[]
            {
                new ItemList { itemTag = "Coin", itemSwapPrefab = p.coinEffect, itemSound = new AudioClip { name = "coinSound" } },
                new ItemList { itemTag = "Gem", itemSwapPrefab = p.gemEffect, itemSound = new AudioClip { name = "gemSound" } },
            };
            g.coconutPrefab = p.coconut;
            g.corkBulletP = p.axe;
            g.snakeDieP = p.snakeDie;
            g.starBurstP = p.spark;
        });
        var menu = Make("Menu", 0, 0);
        Add<StartOptionsCheck>(menu);
        Add<GuiScript>(menu).guiLevelBoxPosR2 = new Vector2(410, 420);
        Add<OnBack>(menu);
        Music();
        Fader();
    }

    static void Level(Prefabs p)
    {
        var player = Make("Player", 0, 0);
        player.tag = "Player";
        player.transform.rotation = Quaternion.Euler(0, 90, 0);
        // The player's own box is solid, 1 wide and 2 high. PlayerMan below is a default 1 by 1
        // trigger at the same spot.
        Box(player.AddComponent<CharacterController>(), false, 1, 2);
        Add<Movement>(player).anim = Add<Animator>(player);
        Add<SimpleCharacterInput>(player);
        // Make offsets children from the parent's position, so Gun starts at (0.5, 0.5).
        Make("Gun", 0.5f, 0.5f, player.transform);
        var man = Make("PlayerMan", 0, 0, player.transform);
        man.tag = "PlayerMan";
        Box(man, true);

        var camera = Make("Main Camera", 0, 0);
        camera.tag = "MainCamera";
        camera.transform.position = new Vector3(0, 4.1f, -10);
        Add<Camera>(camera);
        Add<Newsmoothfollow>(camera).target = player.transform;

        var gui = Make("GUI", 0, 0);
        Add<InGameGUI>(gui);
        Add<DoCountDown>(gui);
        Add<CheckScores>(gui);
        Add<OnBack>(gui);
        // FireWorks sits at x 100, among the last coins.
        Add<FireWorks>(Make("FireWorks", 100, 0)).fireworkPrefab = p.firework;
        Music();
        Fader();

        // The first five coins lie at x 3 to 7 and the rest at 100 to 104; for i = 5, 95 + 5 gives
        // 100. At y 0.5 a coin overlaps the 1 by 2 player once their x centres are less than 1
        // apart.
        for (int i = 0; i < LevelCoins; i++) Pickup<CoinCollision>("Coin", i < 5 ? 3 + i : 95 + i, 0.5f);
        Pickup<GemCollision>("Gem", 10, 3);
        Pickup<GemCollision>("Gem", 30, 3);
        Pickup<AxePickup>("AxePickup", 26, 0.5f);

        var snake = Make("Snake", 16, 0.5f);
        Add<MoveSnake>(snake, s => { s.moveHoriz = true; s.moveHorizSpeed = 2; });
        Box(snake, false);
        // Box returns the collider, so .gameObject is the SnakeBite child. It carries the trigger
        // and DeathDetect, while the snake itself keeps a solid box.
        Add<DeathDetect>(Box(Make("SnakeBite", 0, 0, snake.transform), true).gameObject);
        var snail = Make("Snail", 34, 0.5f);
        Add<MoveSnail>(snail).moveHorizSpeed = 2;
        Box(snail, false);
        var barrel = Pickup<RotateBarrel>("Barrel", 57, 0.5f);
        Add<DeathDetect>(barrel);

        // Pickup adds MovePlatform, which is then fetched back to set its direction. HitPlatform
        // gets the player's transform.
        var ride = Pickup<MovePlatform>("MoveLeftToRight", 50, 0.5f, 3);
        ride.GetComponent<MovePlatform>().moveHoriz = true;
        Add<HitPlatform>(ride).playerM = player.transform;
        // This platform has no collider, so it causes no contacts.
        Add<MovePlatform>(Make("SmallPlatform", 60, 6)).moveVert = true;
        // The SpriteRenderer is added after FadeMe, but still before FadeMe wakes, because Step
        // finishes building the scene before sending Awake.
        Add<SpriteRenderer>(Pickup<FadeMe>("FadingPlatform", 64, 0.5f, 3));
        var hidden = Pickup<ShowMe>("HiddenSprite", 68, 0.5f);
        hidden.GetComponent<ShowMe>().mySprite = Add<SpriteRenderer>(hidden);
        Pickup<DropCoconut>("CoconutDrop", 72, 0.5f);
        Pickup<DropCoconutForward>("CoconutRoll", 76, -0.5f);
        Pickup<EndLevelDetect>("End", 110, 0.5f, 1, 10);
    }

    /// <summary>
    /// The parent is set before the position, so the setter stores x and y as an offset from the
    /// parent. The child then follows the parent when it moves.
    /// </summary>
    static GameObject Make(string name, float x, float y, Transform parent = null)
    {
        var o = new GameObject(name);
        o.transform.parent = parent;
        o.transform.position = (parent == null ? Vector3.zero : parent.position) + new Vector3(x, y, 0);
        return o;
    }

    /// <summary>
    /// Each public field that is still null and typed Texture, AudioClip or GUIStyle gets a
    /// placeholder named after the field. Then set runs and can replace any of them. Fields of
    /// other types stay null.
    /// </summary>
    static T Add<T>(GameObject o, Action<T> set = null) where T : Component, new()
    {
        var c = o.AddComponent<T>();
        foreach (var f in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance).Where(f => f.GetValue(c) is null))
        {
            if (f.FieldType == typeof(Texture)) f.SetValue(c, new Texture { name = f.Name });
            if (f.FieldType == typeof(AudioClip)) f.SetValue(c, new AudioClip { name = f.Name });
            if (f.FieldType == typeof(GUIStyle)) f.SetValue(c, new GUIStyle());
        }
        set?.Invoke(c);
        return c;
    }

    /// <summary>
    /// Sizes cover only x and y; depth is always 1.
    /// </summary>
    static Collider Box(GameObject o, bool trigger, float width = 1, float height = 1) => Box(o.AddComponent<Collider>(), trigger, width, height);

    static Collider Box(Collider c, bool trigger, float width, float height)
    {
        c.isTrigger = trigger;
        c.size = new Vector3(width, height, 1);
        return c;
    }

    // An object with a trigger collider and the script T that acts on what enters it.
    static GameObject Pickup<T>(string name, float x, float y, float width = 1, float height = 1) where T : Component, new()
    {
        var o = Make(name, x, y);
        Add<T>(o);
        Box(o, true, width, height);
        return o;
    }

    static void Music()
    {
        // Music and fader are made in each scene and are not persistent, so a load kills them and
        // the next scene makes new ones.
        var music = Make("Music", 0, 0);
        Add<AudioSource>(music);
        Add<DisableBackMusic>(music);
    }

    static void Fader()
    {
        var fader = Make("Fader", 0, 0);
        // The fader starts as an opaque black overlay.
        Add<GUITexture>(fader).color = Color.black;
        Add<ScreenFader>(fader);
    }
}
