/*
 * Creates every object the runner's scripts expect, then fills those scripts' public fields by
 * hand, as a scene file's references would. The host drives the game through the public fields:
 * Swipe writes Input.touches one phase a frame, and Line reads the player's transform, the UI
 * texts and PlayerPrefs. Both heroes are built alike, but only the first, under outer, starts
 * active; the second waits, inactive, at heroesstation.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The runner's scene, built in code from the game's own classes as the scene file would hold them: the
/// player with RStatus, Rgesturedetection, accelerometer and Rmakeobstacles; under it outer and the hero
/// with RCollision on its pelvis; the buttons, screens, texts, cameras and tutorial prompts; the start
/// trigger, the tutorial set and an inactive sample section for Rmakeobstacles.
/// </summary>
public class RunnerScene
{
    public readonly GameObject player, outer, menu, game, goscreen, pauseScreen, newhs, killer, killerrevive;
    public readonly GameObject countertut, attacktut, jumptut, movetut, tilttut, swimtut;
    public readonly GameObject startermakeob, tutorialob, tutorialcollider, section, aura;
    public readonly GameObject[] heroes = new GameObject[2];
    public readonly RStatus status;
    public readonly Rgesturedetection gestures;
    public readonly Buttons buttons;
    public readonly Text scoregame, coingame, scoremenu, coinmenu, scoregameover, coingameover, gemgototal;
    public readonly TextMesh gem, gemmenu;

    /// <summary>
    /// Places a named object under parent, or at the root when parent is null, at local (x, 0, z),
    /// with x the side offset and z the place along the run. The parent is set before the position,
    /// so x and z are relative to it.
    /// </summary>
    static GameObject Obj(string name, GameObject parent = null, float x = 0, float z = 0, bool active = true)
    {
        var o = new GameObject(name);
        if (parent != null) o.transform.parent = parent.transform;
        o.transform.localPosition = new Vector3(x, 0, z);
        o.SetActive(active);
        return o;
    }

    /// <summary>
    /// The box is width along x and length along z, always 2 high, and a trigger unless told
    /// otherwise; Box(killer, 4, 2000) spans 4 across and 2000 along the track.
    /// </summary>
    static BoxCollider Box(GameObject o, float width = 1, float length = 1, bool trigger = true)
    {
        var c = o.AddComponent<BoxCollider>();
        c.size = new Vector3(width, 2, length);
        c.isTrigger = trigger;
        return c;
    }

    /// <summary>
    /// A child object under parent holding one new component T, used for the texts.
    /// </summary>
    static T Ui<T>(string name, GameObject parent) where T : Component, new() => Obj(name, parent).AddComponent<T>();

    /// <summary>
    /// A clip holds only a name; AudioSource records what it plays, so the name tells clips apart.
    /// </summary>
    static AudioClip Clip(string name) => new AudioClip { name = name };

    public RunnerScene()
    {
        // The three screens start hidden; State reports game over only while GameOver is active.
        menu = Obj("Menu", active: false);
        game = Obj("Game", active: false);
        goscreen = Obj("GameOver", active: false);
        pauseScreen = Obj("PauseScreen", game, active: false);
        newhs = Obj("NewHighScore", goscreen, active: false);
        scoremenu = Ui<Text>("HighScore", menu);
        coinmenu = Ui<Text>("TotalCoins", menu);
        gemmenu = Ui<TextMesh>("MenuGems", menu);
        scoregame = Ui<Text>("Score", game);
        coingame = Ui<Text>("Coins", game);
        gem = Ui<TextMesh>("Gems", game);
        scoregameover = Ui<Text>("FinalScore", goscreen);
        coingameover = Ui<Text>("FinalCoins", goscreen);
        gemgototal = Ui<Text>("GemsOwned", goscreen);
        // Only RStatus uses the gems-needed text, so no field keeps it.
        var gemgoneeded = Ui<Text>("GemsNeeded", goscreen);
        // The six prompts hang under Game and start hidden; Line names only those active in the
        // hierarchy, so none shows while Game is inactive.
        countertut = Obj("countertut", game, active: false);
        attacktut = Obj("attacktut", game, active: false);
        jumptut = Obj("jumptut", game, active: false);
        movetut = Obj("movetut", game, active: false);
        tilttut = Obj("tilttut", game, active: false);
        swimtut = Obj("swimtut", game, active: false);

        var startpos = Obj("startpos", z: -540);
        var gamecam = Obj("Main Camera");
        var mycam = gamecam.AddComponent<Camera>();
        gamecam.AddComponent<Animation>();
        var startcam = Obj("StartCam");
        var divecam = Obj("DiveCam", active: false);
        var heroesstation = Obj("heroesstation", x: 100);
        var blood = Obj("blood", active: false);
        aura = Obj("aura", active: false);

        // The player stays at the origin and carries RStatus, the gesture, tilt and obstacle
        // scripts, and the AudioSource that becomes status.caudio.
        player = Obj("Player");
        var audio = player.AddComponent<AudioSource>();
        status = player.AddComponent<RStatus>();
        gestures = player.AddComponent<Rgesturedetection>();
        var tilt = player.AddComponent<accelerometer>();
        var maker = player.AddComponent<Rmakeobstacles>();
        outer = Obj("outer", player);
        outer.AddComponent<Animation>();
        // KILLERREVIVE moves with the player as its child, 4 wide and 30 long; KILLER stands apart
        // at z 500 and, 2000 long, covers z -500 to 1500.
        killerrevive = Obj("KILLERREVIVE", player, active: false);
        Box(killerrevive, 4, 30);
        killer = Obj("KILLER", z: 500, active: false);
        Box(killer, 4, 2000);
        // tutorialcollider is 5 ahead of the player; its tutorialon gets four prompts, not the
        // tilt or swim ones.
        tutorialcollider = Obj("tutorialcollider", player, z: 5, active: false);
        Box(tutorialcollider);
        var prompts = tutorialcollider.AddComponent<tutorialon>();
        (prompts.countertut, prompts.attacktut, prompts.jumptut, prompts.movetut) = (countertut, attacktut, jumptut, movetut);

        // Hero 0 goes under outer, active; hero 1 under heroesstation, inactive. Each has a
        // trigger box on Bip01/Bip01 Pelvis with an AudioSource and RCollision, and both
        // RCollisions share the same screens, texts and prompts.
        for (int i = 0; i < heroes.Length; i++)
        {
            heroes[i] = Obj("hero", i == 0 ? outer : heroesstation, active: i == 0);
            heroes[i].AddComponent<Animation>();
            var pelvis = Obj("Bip01 Pelvis", Obj("Bip01", heroes[i]));
            Box(pelvis);
            pelvis.AddComponent<AudioSource>();
            var hit = pelvis.AddComponent<RCollision>();
            hit.scoregameover = scoregameover; hit.coingameover = coingameover; hit.newhs = newhs;
            hit.coinsgame = coingame; hit.gems = gem; hit.gemgototal = gemgototal;
            hit.gameovergui = goscreen; hit.gamegui = game;
            hit.countertut = countertut; hit.attacktut = attacktut; hit.jumptut = jumptut;
            hit.movetut = movetut; hit.tilttut = tilttut; hit.swimtut = swimtut;
            hit.outer = outer.transform; hit.player = player.transform; hit.cam = gamecam.transform;
            // These Obj calls run once per hero, so each RCollision gets its own cameras,
            // background, waterfall, leaves, splash, terrain and cat, separate too from the
            // same-named waterfall, splash and leaves given to RStatus below.
            hit.cam1 = Obj("SlowCam1", active: false).transform; hit.cam2 = Obj("SlowCam2", active: false).transform;
            hit.divecam = divecam.transform; hit.background = Obj("background").transform;
            hit.waterfall = Obj("waterfall", active: false).transform; hit.leaves = Obj("leaves", active: false).transform;
            hit.splash = Obj("splash", active: false).transform; hit.terrain = Obj("terrain", active: false);
            hit.cat = Obj("cat").AddComponent<Animation>(); hit.blood = blood.transform;
            hit.scoin = Clip("coin"); hit.obstacle = Clip("obstacle"); hit.achillescry = Clip("cry");
            hit.sflesh = Clip("flesh"); hit.sarrowshield = Clip("arrowshield");
        }

        status.startpos = startpos.transform;
        status.scoremenu = scoremenu; status.coinmenu = coinmenu; status.gemmenu = gemmenu;
        status.scoregame = scoregame; status.coingame = coingame; status.gem = gem;
        status.gemgototal = gemgototal; status.gemgoneeded = gemgoneeded; status.newhs = newhs;
        status.multpliermenu = Ui<Text>("Multiplier", menu);
        // status.hero starts as hero 0, the active one; heroes holds both.
        status.hero = heroes[0]; status.heroes = heroes; status.heroesstation = heroesstation.transform;
        status.outer = outer.transform; status.outersample = Obj("outersample").transform;
        status.killer = killer; status.killerrevive = killerrevive;
        status.startcam = startcam.transform; status.gamecam = gamecam.transform;
        status.gamecamSample = Obj("gamecamSample").transform; status.mycam = mycam;
        status.goscreen = goscreen; status.menu = menu; status.game = game;
        status.countertut = countertut; status.attacktut = attacktut; status.jumptut = jumptut;
        status.movetut = movetut; status.tilttut = tilttut; status.swimtut = swimtut;
        status.divecam1 = divecam; status.tutorialcollider = tutorialcollider;
        status.gameSpeaker = Obj("GameSpeaker", active: false).transform; status.bSpeaker = Obj("MenuSpeaker").transform;
        status.waterfall = Obj("waterfall", active: false).transform; status.wind = Obj("wind", active: false).transform;
        status.splash = Obj("splash", active: false).transform; status.leaves = Obj("leaves", active: false).transform;
        status.srevive = Clip("revive"); status.snorevive = Clip("norevive"); status.caudio = audio;
        status.aura = aura.transform;
        // Both reward objects are children of GameOver, so they are active in the hierarchy only
        // while that screen is.
        status.rewardlife = Obj("rewardlife", goscreen); status.rewardvideo = Obj("rewardvideo", goscreen);

        gestures.outer = outer.transform; gestures.cambackanimation = gamecam.GetComponent<Animation>();
        gestures.countertut = countertut; gestures.attacktut = attacktut; gestures.jumptut = jumptut; gestures.movetut = movetut;
        gestures.attackSound = Clip("attack"); gestures.jumpSound = Clip("jump");
        tilt.outer = outer.transform; tilt.wind = status.wind;

        buttons = Obj("Buttons").AddComponent<Buttons>();
        buttons.pauseButton = Obj("PauseButton", game); buttons.pauseScreen = pauseScreen;
        buttons.speaker = buttons.gameObject.AddComponent<AudioSource>();

        // The start trigger sets RStatus.makeob when the hero reaches it; Rmakeobstacles then spawns sections.
        startermakeob = Obj("makeob start", z: -530, active: false);
        // A trigger 4 across and 1 long at z -530, 10 ahead of startpos.
        Box(startermakeob, 4);
        status.startermakeob = startermakeob;

        // The tutorial set: an obstacle is thrown into the hero's lane, then the normal sections start.
        var obstacle = Obj("obrock", active: false);
        // obrock is the only box made solid; every other Box call here makes a trigger.
        Box(obstacle, 1, 1, false);
        tutorialob = Obj("tutorialob", z: -540, active: false);
        var thrower = Obj("MoveHolder", tutorialob, z: 8);
        Box(thrower, 4);
        var tut = thrower.AddComponent<tutobstaclemaker>();
        tut.sample = new[] { obstacle.transform, obstacle.transform, obstacle.transform };
        tut.player = player.transform; tut.exit = tutorialob.transform;
        // With tutorialob at z -540, the thrower sits at z -532 and this second trigger at z -515.
        Box(Obj("makeob after tutorial", tutorialob, z: 25), 4);
        status.tutorialob = tutorialob;

        // A land section: three lanes and two side slots; an obstacle, coins or a gem fill one lane.
        var coins = Obj("coinrow", active: false);
        for (int i = 0; i < 3; i++) Box(Obj("coin", coins, z: i * 2));
        var gems = Obj("gemrow", active: false);
        Box(Obj("gem", gems));
        section = Obj("holder1", active: false);
        var holder = section.AddComponent<holder1>();
        // Slots at x -1.5, 0 and 1.5 are the lanes; -4 and 4 are the sides.
        holder.pos = new[] { -1.5f, 0, 1.5f, -4, 4 }.Select(x => Obj("pos", section, x).transform).ToArray();
        // Six fills: the rock three times, the coin row twice and the gem row once, each a
        // reference to one shared sample.
        holder.ne = new[] { obstacle, coins, obstacle, obstacle, coins, gems }.Select(o => o.transform).ToArray();
        holder.coins = gems.transform;
        // cleanup sits 6 along the section, and its g1colliderkiller is pointed at the section.
        var cleanup = Obj("cleanup", section, z: 6);
        Box(cleanup, 4);
        cleanup.AddComponent<g1colliderkiller>().myparent = section;
        // There is one section only, and holders and groundholders are the same array.
        maker.holders = new[] { section.transform };
        maker.groundholders = maker.holders;
    }

    /// <summary>A swipe: a touch that begins, moves and ends over three frames.</summary>
    public static void Swipe(float dx, float dy)
    {
        // The touch starts in the middle of a 1080 by 1920 screen, the size Engine.Reset sets, and
        // ends 150 away, so "left" ends at 390, 960. Each phase gets its own Engine.Step.
        var from = new Vector2(540, 960);
        var to = new Vector2(540 + dx, 960 + dy);
        foreach (var (phase, at) in new[] { (TouchPhase.Began, from), (TouchPhase.Moved, to), (TouchPhase.Ended, to) })
        {
            Input.touches = new[] { new Touch { phase = phase, position = at } };
            Engine.Step();
        }
    }

    /// <summary>
    /// Pause is checked first, so the game reads paused even while RStatus.playing is true; game
    /// over needs GameOver active with play stopped.
    /// </summary>
    public string State =>
        Buttons.IsPause ? "paused" : RStatus.playing ? "playing" : goscreen.activeSelf ? "game over" : "menu";

    /// <summary>One line: the state, the player's z and x, the score and coin texts, Gems and High_Score.</summary>
    public string Line()
    {
        var p = player.transform.position;
        var prompts = string.Join(" ", new[] { countertut, attacktut, jumptut, movetut, tilttut, swimtut }
            .Where(t => t.activeInHierarchy).Select(t => t.name));
        // The state is padded to 9 characters, the length of "game over", so the columns line up;
        // z and x show one decimal.
        return $"{State,-9} z={p.z:F1} x={p.x:F1} | {scoregame.text} | {coingame.text} | Gems {PlayerPrefs.GetInt("Gems")}"
            + $" | High_Score {PlayerPrefs.GetInt("High_Score")}" + (prompts.Length > 0 ? " | prompt: " + prompts : "");
    }
}
