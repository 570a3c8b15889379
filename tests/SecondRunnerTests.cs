/*
 * Tests for the second runner's game scripts, run on the test engine. Each test builds a small
 * scene from named objects, trigger colliders, animations and the script under test. It then
 * advances frames with Engine.Step or Engine.Run and checks the statics on g1ponmenu and
 * g1updaterscript, object positions, and clones found by name. The base constructor restores
 * statics once per test, so tests that call Engine.Reset partway through set playing and score
 * again themselves.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The second runner, its scene starting at g1ponmenu.</summary>
public class SecondRunnerTests : SceneTest
{
    /// <summary>
    /// Set by Menu; tests read it afterwards, and the rock and terrain setups use its transform as
    /// their player.
    /// </summary>
    g1ponmenu menu;

    /// <summary>
    /// Replaces Input.touches with a single began touch and runs one frame, so the menu must
    /// already exist for the tap to reach it.
    /// </summary>
    static void Tap()
    {
        Input.touches = new[] { new Touch { phase = TouchPhase.Began } };
        Engine.Step();
    }

    /// <summary>
    /// Builds Player (with g1ponmenu), an Eric child with an Animation, a Bip01 trigger under Eric,
    /// and two inactive cameras. The single step lets the script settle, so the first test can
    /// expect home and the idle animation straight away.
    /// </summary>
    g1ponmenu Menu()
    {
        var player = Obj("Player");
        menu = player.AddComponent<g1ponmenu>();
        menu.Eric = Obj("Eric", player).transform;
        menu.Eric.gameObject.AddComponent<Animation>();
        menu.pelvis = Obj("Bip01", menu.Eric.gameObject).transform;
        Trigger(menu.pelvis.gameObject);
        menu.camfront = Obj("camfront", active: false).transform;
        menu.camback = Obj("camback", active: false).transform;
        Engine.Step();
        return menu;
    }

    /// <summary>
    /// The hero's trigger sits on its Bip01 child at depth z; the coin test places meat at 0.5 and
    /// -0.5 around a hero at 0.
    /// </summary>
    static GameObject Hero(float z)
    {
        var hero = Obj("Achilles");
        hero.AddComponent<Animation>();
        var bone = Obj("Bip01", hero);
        bone.transform.position = new Vector3(0, 0, z);
        Trigger(bone);
        return hero;
    }

    [Fact]
    public void A_tap_starts_a_run_and_clears_the_old_copies()
    {
        Menu();
        Assert.True(g1ponmenu.home && menu.ericanimation.IsPlaying("idle"));
        // The old clones and the score of 50 stand in for a previous run; the step before the tap
        // lets their scripts run once while still at home.
        var oldOb = Obj("rock(Clone)");
        oldOb.transform.position = new Vector3(0, 0, 100);
        oldOb.AddComponent<g1killob>().player = menu.transform;
        var oldTerrain = Obj("terrain(Clone)");
        oldTerrain.AddComponent<g1killterrain>().player = menu.transform;
        g1updaterscript.score = 50;
        Engine.Step();
        Tap();
        Engine.Step();
        // Destroyed objects compare equal to null, so this checks that the tap removed both
        // clones.
        Assert.True(oldOb == null && oldTerrain == null);
        Assert.True(g1ponmenu.playing && g1ponmenu.first && !g1ponmenu.home);
        Assert.True(menu.camback.gameObject.activeSelf && !menu.camfront.gameObject.activeSelf);
        Assert.True(menu.ericanimation.IsPlaying("run"));
        Assert.Equal(0, g1updaterscript.score);
        Engine.Run(1);
        // After one second of running the player has moved between 9 and 10 units forward.
        Assert.InRange(menu.transform.position.z, 9, 10);
    }

    [Fact]
    public void Copies_left_behind_the_player_are_removed()
    {
        Menu();
        GameObject Rock(string name, float z)
        {
            var rock = Obj(name);
            rock.transform.position = new Vector3(0, 0, z);
            rock.AddComponent<g1killob>().player = menu.transform;
            return rock;
        }
        // The player is near z 0. The clone 5 behind survives, but the clone 10 behind is removed.
        // The plain "rock" at the same -10 stays, so removal depends on the clone name as well as
        // distance.
        var (near, far, original) = (Rock("rock(Clone)", -5), Rock("rock(Clone)", -10), Rock("rock", -10));
        var terrain = Obj("terrain(Clone)");
        terrain.transform.position = new Vector3(0, 0, -160);
        terrain.AddComponent<g1killterrain>().player = menu.transform;
        Engine.Run(0.1f);
        Assert.True(far == null && terrain == null);
        Assert.False(near == null || original == null);
    }

    [Fact]
    public void The_updater_spawns_roadside_objects_vehicles_and_coins_and_scores_8_per_2_units()
    {
        var runner = Obj("runner");
        var updater = runner.AddComponent<g1updaterscript>();
        // Eight inactive samples and an inactive coin give the updater something to copy; spawned
        // copies are later found by the "(Clone)" suffix.
        var samples = Enumerable.Range(1, 8).Select(i => Obj("o" + i, active: false).transform).ToArray();
        (updater.o1, updater.o2, updater.o3, updater.o4, updater.o5, updater.o6, updater.o7, updater.o8) =
            (samples[0], samples[1], samples[2], samples[3], samples[4], samples[5], samples[6], samples[7]);
        updater.coin = Obj("coin", active: false).transform;
        runner.transform.position = new Vector3(0, 0, 2.5f);
        Engine.Step();
        Assert.Equal(8, g1updaterscript.score);
        // A second frame at the same z 2.5 leaves the score at 8, so scoring follows forward
        // progress rather than frame count.
        Engine.Step();
        Assert.Equal(8, g1updaterscript.score);
        // A jump to z 20.5 adds one more 8 (16 total) and spawns two copies 20 ahead at z 40.5,
        // one of them at x 1.5.
        runner.transform.position = new Vector3(2, 0, 20.5f);
        Engine.Step();
        var spawned = samples.SelectMany(o => Named(o.name + "(Clone)")).ToList();
        Assert.Equal(2, spawned.Count);
        Assert.All(spawned, o => Assert.Equal(40.5f, o.transform.position.z));
        Assert.Contains(spawned, o => o.transform.position.x == 1.5f);
        Assert.Equal(16, g1updaterscript.score);
    }

    [Fact]
    public void Terrain_and_obstacle_holders_are_laid_ahead()
    {
        // The holder template is inactive and must come back active in its clone. The edge and the
        // pelvis both sit at z 10 so their triggers overlap on the first step.
        var places = Obj("PlaceHolders");
        Obj("Holder1", places, active: false);
        var edge = Obj("edge(Clone)");
        edge.transform.position = new Vector3(0, 0, 10);
        var edgeTrigger = Trigger(edge);
        var terrain = edge.AddComponent<g1infiniteterrain>();
        var road = Obj("road", active: false);
        Trigger(road);
        var roadTerrain = road.AddComponent<g1infiniteterrain>();
        terrain.terrain1 = terrain.terrain2 = roadTerrain.terrain1 = roadTerrain.terrain2 = road.transform;
        edge.AddComponent<g1makemoreobstacles>();
        var pelvis = Obj("Bip01 Pelvis");
        pelvis.transform.position = new Vector3(0, 0, 10);
        var collider = Trigger(pelvis);
        Engine.Step();
        // The road is laid 129 ahead of the edge: 10 + 129 = 139. The holder clone lands at 70.
        var laid = Named("road(Clone)").Single();
        Assert.Equal(139, laid.transform.position.z);
        var holder = Named("Holder1(Clone)").Single();
        Assert.True(holder.activeSelf);
        Assert.Equal(70, holder.transform.position.z);
        Assert.True(collider.enabled && !edgeTrigger.enabled);
        // The laid piece points terrain1 at itself, so the next piece copies it and gets the name
        // road(Clone)(Clone).
        Assert.Same(laid.transform, laid.GetComponent<g1infiniteterrain>().terrain1);
        // Moving the pelvis onto the new piece lays the next one at 139 + 129 = 268. The spent
        // piece's trigger is switched off, so each piece fires only once.
        pelvis.transform.position = new Vector3(0, 0, 139);
        Engine.Step();
        var next = Named("road(Clone)(Clone)").Single();
        Assert.Equal(268, next.transform.position.z);
        Assert.True(next.GetComponent<BoxCollider>().enabled && !laid.GetComponent<BoxCollider>().enabled);
    }

    [Fact]
    public void A_coin_ahead_of_the_hero_is_counted_once()
    {
        // The meat sits 0.5 ahead of the hero bone at z 0; its renderer and collider are expected
        // to be disabled once it is picked.
        var coin = Obj("meat");
        coin.transform.position = new Vector3(0, 0, 0.5f);
        Trigger(coin);
        coin.AddComponent<Renderer>();
        coin.AddComponent<AudioSource>();
        var pick = coin.AddComponent<coinpick>();
        pick.coinscore = Obj("score").AddComponent<GUIText>();
        Hero(0);
        Engine.Run(0.2f);
        Assert.Equal(1, g1updaterscript.coincount);
        Assert.Equal("Meat :1", pick.coinscore.text);
        Assert.False(pick.mycollider.enabled || pick.myrenderer.enabled);
        // A second meat at -0.5, behind the bone, leaves coincount at 1 even though the triggers
        // overlap.
        var behind = Obj("meat");
        Trigger(behind);
        behind.transform.position = new Vector3(0, 0, -0.5f);
        behind.AddComponent<Renderer>();
        behind.AddComponent<AudioSource>();
        behind.AddComponent<coinpick>().coinscore = pick.coinscore;
        Engine.Run(0.2f);
        Assert.Equal(1, g1updaterscript.coincount);
    }

    [Fact]
    public void Obstacles_and_traps_end_the_run_with_the_heros_death()
    {
        // A rock with a non-trigger collider and obstaclecollider ends the run in one frame:
        // playing and first go false, and the hero plays "dead B".
        g1ponmenu.playing = true;
        var hero = Hero(0);
        var rock = Obj("rock");
        rock.AddComponent<BoxCollider>();
        rock.AddComponent<AudioSource>();
        rock.AddComponent<obstaclecollider>().Achilles = hero.transform;
        Engine.Step();
        Assert.False(g1ponmenu.playing || g1ponmenu.first);
        Assert.True(hero.GetComponent<Animation>().IsPlaying("dead B"));

        // Engine.Reset clears the scene but not the statics, so playing is set again before the
        // trap case.
        Engine.Reset();
        g1ponmenu.playing = true;
        hero = Hero(0);
        var trapObj = Obj("spikes");
        trapObj.AddComponent<BoxCollider>();
        trapObj.AddComponent<Animation>();
        var trap = trapObj.AddComponent<trapcollider>();
        trap.caudio = trapObj.AddComponent<AudioSource>();
        trap.Achilles = hero.transform;
        trap.blood = Obj("blood", active: false).transform;
        Engine.Step();
        Assert.False(g1ponmenu.playing);
        Assert.True(hero.GetComponent<Animation>().IsPlaying("death"));
        Assert.True(trapObj.GetComponent<Animation>().IsPlaying("Up Down"));
        Assert.NotEmpty(Named("blood(Clone)"));
        // The blood clone from the trap exists right after the hit and is gone within 0.6 seconds.
        Engine.Run(0.6f);
        Assert.Empty(Named("blood(Clone)"));
    }

    [Fact]
    public void The_spartan_kills_the_hero_unless_he_strikes_with_attack_4()
    {
        // Runs the same setup twice, without and then with the hero playing "attack 4"; each pass
        // resets the engine and sets playing and score again.
        foreach (var attacking in new[] { false, true })
        {
            Engine.Reset();
            g1ponmenu.playing = true;
            g1updaterscript.score = 40;
            var hero = Hero(0);
            if (attacking) hero.GetComponent<Animation>().Play("attack 4");
            var spartanObj = Obj("spartan");
            spartanObj.AddComponent<BoxCollider>();
            spartanObj.AddComponent<AudioSource>();
            spartanObj.AddComponent<Animation>();
            var spartan = spartanObj.AddComponent<spartancolider>();
            spartan.hero = hero.transform;
            spartan.gameovergui = Obj("gameover", active: false).transform;
            spartan.gamegui = Obj("gamegui").transform;
            spartan.thisscore = Obj("s").AddComponent<GUIText>();
            spartan.thiscoin = Obj("c").AddComponent<GUIText>();
            spartan.blood = Obj("blood", active: false).transform;
            Engine.Run(0.5f);
            Assert.Equal(attacking, spartan.killed);
            Assert.Equal(!attacking, spartan.gameovergui.gameObject.activeSelf);
            Assert.Equal(attacking, g1ponmenu.playing);
            // When attacking, the spartan is killed, plays "diehard" and ends at z 20, and the run
            // keeps going. Otherwise the game-over GUI shows "Score: 40" from the preset score,
            // and the hero dies with blood.
            if (attacking)
            {
                Assert.True(spartan.canimation.IsPlaying("diehard"));
                Assert.Equal(20, spartanObj.transform.position.z);
            }
            else
            {
                Assert.Equal("Score: 40", spartan.thisscore.text);
                Assert.True(hero.GetComponent<Animation>().IsPlaying("dead B"));
                Assert.NotEmpty(Named("blood(Clone)"));
            }
        }
    }

    [Fact]
    public void A_trap_springs_when_the_pelvis_enters()
    {
        var trapObj = Obj("trap");
        Trigger(trapObj);
        trapObj.AddComponent<Animation>();
        trapObj.AddComponent<trap>();
        // Only the pelvis trigger is needed: the trap is expected to play "Up Down" when it
        // enters.
        Trigger(Obj("Bip01 Pelvis"));
        Engine.Step();
        Assert.True(trapObj.GetComponent<Animation>().IsPlaying("Up Down"));
    }

    [Fact]
    public void The_back_button_goes_home_saves_the_run_and_calls_the_activitys_Launch()
    {
        // Saved totals before the run: 5 coins and a high score of 30.
        PlayerPrefs.SetInt("Total_Coin", 5);
        PlayerPrefs.SetInt("High_Score", 30);
        Menu();
        var back = Obj("BackButton").AddComponent<g1backbutton>();
        Tap();
        Engine.Run(1);
        g1updaterscript.score = 48;
        g1updaterscript.coincount = 3;
        back.OnClick();
        Engine.Step();
        Assert.True(g1ponmenu.home && !g1ponmenu.first && !g1ponmenu.backhomeswitch);
        Assert.True(menu.camfront.gameObject.activeSelf && !menu.camback.gameObject.activeSelf);
        Assert.Equal(-1, menu.transform.position.z);
        // Back saves this run (48 points, 3 coins). It adds the coins to the total (5 + 3 = 8) and
        // raises the high score to 48 because 48 beats 30. It also records exactly one Android
        // call to the activity's Launch.
        Assert.Equal((48, 3, 8, 48), (PlayerPrefs.GetInt("This_Score"), PlayerPrefs.GetInt("This_Coin_Score"),
            PlayerPrefs.GetInt("Total_Coin"), PlayerPrefs.GetInt("High_Score")));
        Assert.Equal("com.unity3d.player.UnityPlayer.currentActivity.Launch", AndroidJavaObject.calls.Single());

        // A second run after going home starts fresh: first is set again and home cleared.
        Tap();
        Assert.True(g1ponmenu.first && !g1ponmenu.home);
        g1updaterscript.score = 10;
        back.OnClick();
        Engine.Step();
        // A lower score of 10 is saved as this run's score but leaves the high score at 48.
        Assert.Equal(48, PlayerPrefs.GetInt("High_Score"));
        Assert.Equal(10, PlayerPrefs.GetInt("This_Score"));
    }
}
