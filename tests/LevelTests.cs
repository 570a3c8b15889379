/*
 * Builds small scenes from named objects, attaches the level scripts under test, then advances the
 * engine with Engine.Step or by a stretch of time with Engine.Run. After each advance it checks
 * what the scripts did: which objects are active, which clips play, Time.timeScale, the requested
 * level, stored prefs and how many clones exist. The Run amounts add up along a test, so each
 * check falls between two moments where a script changes state. Input reaches the scripts only
 * through Input.PressKey and Input.touches set before a step, and the hero is moved by hand to
 * enter or leave trigger zones.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The levels: cut-scenes on scaled time, traps, archers, doors and triggers.</summary>
public class LevelTests : SceneTest
{
    /// <summary>
    /// Returns the Animation rather than the object, so a test can wire an Animation field directly
    /// and still reach the object through .transform or .gameObject.
    /// </summary>
    static Animation Anim(string name, bool active = true) => Obj(name, active: active).AddComponent<Animation>();

    // The hero of the levels, named as the traps look for him, with a collider at z.
    static GameObject Achilles(float z = 0)
    {
        var hero = Obj("Achilles");
        hero.transform.position = new Vector3(0, 0, z);
        hero.AddComponent<Animation>();
        Trigger(hero);
        return hero;
    }

    /// <summary>
    /// The zone's trigger is 4 by 4 across and length along z; tests later move the hero to z 50 to
    /// leave the 10-long default zones.
    /// </summary>
    static GameObject Zone(string name, float length = 10)
    {
        var zone = Obj(name);
        Trigger(zone).size = new Vector3(4, 4, length);
        return zone;
    }

    [Fact]
    public void Achilles_plays_the_intro_and_asks_for_s1_and_the_back_key_asks_for_the_map()
    {
        // The screen starts inactive, so the first check proves the intro script turned it on.
        var screen = Obj("screen", active: false);
        Obj("intro").AddComponent<achilles>().screen = screen.transform;
        // Timeline traced by the Run calls: the screen is on by 1.1 s, off again by 3.2 s with no
        // level asked for yet, and s1 is requested between 3.2 and 3.6 s.
        Engine.Run(1.1f);
        Assert.True(screen.activeSelf);
        Engine.Run(2.1f);
        Assert.False(screen.activeSelf);
        // The empty name only holds if no level was requested earlier in this test's run of the
        // engine.
        Assert.Equal("", Application.loadedLevelName);
        Engine.Run(0.4f);
        Assert.Equal("s1", Application.loadedLevelName);
        Obj("back").AddComponent<game1backbutton>();
        // PressKey marks Escape for the coming frame only, so the single Step that follows is the
        // frame in which game1backbutton must see it.
        Input.PressKey(KeyCode.Escape);
        Engine.Step();
        Assert.Equal("0map", Application.loadedLevelName);
    }

    [Fact]
    public void The_soldiers_run_and_signal_and_achilles_falls_to_the_troll()
    {
        var soldier = Obj("soldier");
        soldier.AddComponent<Animation>();
        var run = soldier.AddComponent<s1soldierrun>();
        var signal = Obj("signaller");
        signal.AddComponent<Animation>();
        signal.AddComponent<s1soldiersignal>();
        var trollObj = Obj("troll");
        trollObj.AddComponent<Animation>();
        trollObj.AddComponent<s11troll>();
        var cut = Obj("cut");
        var hero = Obj("achilles", cut).AddComponent<s11achilles>();
        hero.canimation = hero.gameObject.AddComponent<Animation>();
        hero.camanimation = Anim("cam");
        hero.screenanimation = Anim("screen", active: false);
        hero.screen = hero.screenanimation.transform;
        hero.troll = trollObj;
        hero.princessscene = Obj("princess", active: false);
        // One step is enough for the signaller, the troll and the hero to start their opening
        // clips.
        Engine.Step();
        Assert.True(signal.GetComponent<Animation>().IsPlaying("signal1"));
        Assert.True(trollObj.GetComponent<Animation>().IsPlaying("getpower"));
        Assert.True(hero.canimation.IsPlaying("attack 5"));
        // At 3.8 s the hero has been hit, but the soldier's run flag is still false, so running
        // starts later.
        Engine.Run(3.8f);
        Assert.True(hero.canimation.IsPlaying("hit 1"));
        Assert.False(run.run);
        // By 14.8 s in total the soldier is running and has moved forward past z 0.
        Engine.Run(11);
        Assert.True(run.run && soldier.transform.position.z > 0);
        // Pushing the soldier sideways to x 2 shows that a single step forces x back to exactly
        // -0.001, whatever it was before.
        soldier.transform.position = new Vector3(2, 0, soldier.transform.position.z);
        Engine.Step();
        Assert.Equal(-0.001f, soldier.transform.position.x);
        // The troll reference is still held; == null is true because the stub's Object operator
        // treats a destroyed object as null.
        Assert.True(trollObj == null);
        Assert.True(hero.princessscene.activeSelf);
        // cut, given to Obj together with the hero, ends inactive while the princess scene is
        // switched on.
        Assert.False(cut.activeSelf);
    }

    [Fact]
    public void The_princess_is_taken_then_the_invasion_begins()
    {
        var taken = Obj("taken").AddComponent<princesstaken>();
        taken.attackers = Obj("attackers", active: false);
        taken.attack = Obj("attack");
        taken.screen = Anim("screen");
        // taking starts inactive, so its script's own timeline only matters once princesstaken
        // switches that object on.
        taken.taking = Obj("taking", active: false);
        var taking = taken.taking.AddComponent<taking>();
        taking.screen = taken.screen;
        taking.invasion = Obj("invasion", active: false);
        // Traced times: attackers on by 1.8 s, taking on and attack off by 10.3 s, taking near z 3
        // at 15.3 s, and the hand-over to invasion done by 19.3 s.
        Engine.Run(1.8f);
        Assert.True(taken.attackers.activeSelf);
        Engine.Run(8.5f);
        Assert.True(taken.taking.activeSelf && !taken.attack.activeSelf);
        Engine.Run(5);
        // A range rather than an exact z, because the distance covered depends on the step sizes
        // the engine uses.
        Assert.InRange(taken.taking.transform.position.z, 2.5f, 3.5f);
        Engine.Run(4);
        Assert.False(taken.taking.activeSelf);
        Assert.True(taking.invasion.activeSelf);
    }

    [Fact]
    public void The_arrow_cut_scene_slows_for_the_hero_hits_the_princess_and_a_tap_skips()
    {
        var arrowObj = Obj("arrow");
        arrowObj.AddComponent<AudioSource>();
        Trigger(arrowObj);
        var cut = arrowObj.AddComponent<g7cutscene2>();
        // The hero stands at z 20 and the princess at z 40, so moving the arrow to 20 and then to
        // 40 makes it reach each in turn.
        cut.hero = Achilles(20);
        cut.princess = Obj("Princess");
        cut.princess.AddComponent<Animation>();
        cut.princess.transform.position = new Vector3(0, 0, 40);
        Trigger(cut.princess);
        cut.arrow = arrowObj;
        arrowObj.AddComponent<Animation>();
        cut.camcuthero = Obj("camcuthero", active: false);
        cut.camcuthero.AddComponent<Animation>();
        (cut.cam, cut.caminner, cut.trail, cut.princesschest) = (Obj("cam"), Obj("caminner"), Obj("trail"), Obj("chest"));
        cut.screenanim = Anim("screen");
        cut.princepos = Obj("princepos", active: false);
        cut.passengers = Obj("passengers");
        cut.bloodpos = Obj("bloodpos").transform;
        cut.blood = Obj("blood", active: false).transform;
        // The first step lets the cut scene start before the arrow is moved; only the second step
        // sees it at the hero.
        Engine.Step();
        arrowObj.transform.position = new Vector3(0, 0, 20);
        Engine.Step();
        // Reaching the hero slows time to a tenth, while the hero dodges and the camera switches
        // to camcuthero.
        Assert.Equal(0.1f, Time.timeScale);
        Assert.True(cut.heroanim.IsPlaying("dodge") && cut.camcuthero.activeSelf && !cut.cam.activeSelf);
        arrowObj.transform.position = new Vector3(0, 0, 40);
        Engine.Step();
        Assert.True(cut.princessanim.IsPlaying("hit 1"));
        // The princess's collider is turned off after the hit, so the arrow can't strike her
        // twice.
        Assert.False(cut.princess.GetComponent<BoxCollider>().enabled);
        Engine.Run(8.5f);
        // Assert.Same checks reference identity: the arrow is now parented to the chest's own
        // transform, not a copy.
        Assert.Same(cut.princesschest.transform, arrowObj.transform.parent);
        Assert.NotEmpty(Named("blood(Clone)"));
        Assert.False(cut.trail.activeSelf);
        Engine.Run(8);
        // passengers == null means that object has been destroyed, by the Object equality rule.
        Assert.True(cut.princepos.activeSelf && cut.passengers == null);

        // A touch in the Ended phase, set for the coming frame, skips the scene: time returns to
        // 1, the screen fade starts and the arrow is hidden.
        Input.touches = new[] { new Touch { phase = TouchPhase.Ended } };
        Engine.Step();
        Assert.Equal(1, Time.timeScale);
        Assert.True(cut.screenanim.IsPlaying("screenon"));
        Assert.False(arrowObj.activeSelf);
    }

    [Fact]
    public void The_burning_ship_the_dragon_and_the_ram_play_their_timelines()
    {
        var mourn = Obj("mourn");
        var ship = mourn.AddComponent<g7cutscene3>();
        ship.arrows = Obj("arrows"); ship.arrows.AddComponent<Animation>();
        ship.screen = Obj("screen"); ship.screen.AddComponent<Animation>();
        (ship.fire1, ship.fire2, ship.fire3) = (Obj("f1", active: false), Obj("f2", active: false), Obj("f3", active: false));
        ship.ship = Obj("ship"); ship.ship.AddComponent<Renderer>();
        (ship.tex1, ship.tex2) = (new Material(), new Material());
        (ship.achilles, ship.joystick) = (Obj("achilles", active: false), Obj("joystick", active: false));
        ship.heroanim = Anim("hero");
        var ram = Obj("ram");
        ram.AddComponent<Animation>();
        ram.AddComponent<g7ramend>();
        Engine.Step();
        // One step sets time to 0.6 and the hero crying; the ram's walk clip is given speed -1.4
        // at the same time.
        Assert.Equal(0.6f, Time.timeScale);
        Assert.True(ship.heroanim.IsPlaying("cry"));
        Assert.Equal(-1.4f, ram.GetComponent<Animation>()["walk"].speed);
        // Ram timeline: walking at 1 s, stopped at 2.8 s with only the first fire lit, then ready
        // at 3.4 s.
        Engine.Run(1);
        Assert.True(ram.GetComponent<Animation>().IsPlaying("walk"));
        Engine.Run(1.8f);
        Assert.False(ram.GetComponent<Animation>().IsPlaying("walk"));
        Assert.True(ship.fire1.activeSelf && !ship.fire2.activeSelf);
        Engine.Run(0.6f);
        Assert.True(ram.GetComponent<Animation>().IsPlaying("ready"));
        Engine.Run(6.4f);
        // At 9.8 s all three fires burn and the ship still wears tex1; by 13.8 s it wears tex2,
        // the hero and joystick are back, the mourn object is destroyed and time is normal.
        Assert.True(ship.fire3.activeSelf);
        // Assert.Same checks that the renderer holds the very Material instance assigned, not just
        // an equal one.
        Assert.Same(ship.tex1, ship.ship.GetComponent<Renderer>().material);
        Engine.Run(4);
        Assert.Same(ship.tex2, ship.ship.GetComponent<Renderer>().material);
        Assert.True(ship.achilles.activeSelf && ship.joystick.activeSelf);
        Assert.True(mourn == null);
        Assert.Equal(1, Time.timeScale);

        var dragonObj = Obj("dragon");
        dragonObj.AddComponent<Animation>();
        Trigger(dragonObj);
        var dragon = dragonObj.AddComponent<g7dragon>();
        (dragon.fire, dragon.bloom, dragon.herocam, dragon.thiscam, dragon.gocam) = (Obj("fire"), Obj("bloom", active: false), Obj("herocam"), Obj("thiscam"), Obj("gocam", active: false));
        (dragon.gamestuffs, dragon.gameover, dragon.victory) = (Obj("stuff"), Obj("gameover", active: false), Obj("victory", active: false));
        (dragon.screenanim, dragon.herocamanim, dragon.heroanim, dragon.villananim, dragon.dragonouteranim) = (Anim("s"), Anim("hc"), Anim("h"), Anim("v"), Anim("o"));
        dragon.gocamtarget = Obj("target").transform;
        dragon.villan = dragon.villananim.transform;
        // The seat is created under the dragon, so when the villan is later reparented to it he
        // rides with the dragon.
        dragon.dragonriderseat = Obj("seat", dragonObj).transform;
        // Right after starting, the dragon scene hides the hero camera and the game objects.
        Engine.Step();
        Assert.False(dragon.herocam.activeSelf || dragon.gamestuffs.activeSelf);
        // A trigger object named g7platform appearing is what sets off the fire breath on the next
        // step, along with bloom and time at 0.3.
        Trigger(Obj("g7platform"));
        Engine.Step();
        Assert.True(dragon.bloom.activeSelf && dragon.canim.IsPlaying("breath fire"));
        Assert.Equal(0.3f, Time.timeScale);
        // By 9.8 s the villan sits on the seat and the take-off camera is on; 7.2 s later both end
        // screens show.
        Engine.Run(9.8f);
        Assert.Same(dragon.dragonriderseat, dragon.villan.parent);
        Assert.True(dragon.gocam.activeSelf && dragon.takingoff);
        Engine.Run(7.2f);
        Assert.True(dragon.gameover.activeSelf && dragon.victory.activeSelf);
    }

    [Fact]
    public void The_scythe_cut_scene_ends_in_the_fight_after_its_superattack()
    {
        var cutObj = Obj("g10");
        var cut = cutObj.AddComponent<g10cut>();
        (cut.cam, cut.cam1, cut.cam11, cut.screen, cut.walkingdudeanim) = (Anim("cam"), Anim("cam1", false), Anim("cam11", false), Anim("screen"), Anim("walker"));
        (cut.cam2, cut.cam3, cut.sittingdude, cut.cut2, cut.villan) = (Obj("cam2", active: false), Obj("cam3"), Obj("sitting"), Obj("cut2", active: false), Obj("villan", active: false));
        cut.achilles = Obj("achilles");
        (cut.samplehf, cut.cracksample, cut.aimsample) = (Obj("hf", active: false), Obj("crack", active: false), Obj("aim", active: false));
        Engine.Step();
        // The scene plays at half speed from the first step, with the main camera on g10cut1.
        Assert.Equal(0.5f, Time.timeScale);
        Assert.True(cut.cam.IsPlaying("g10cut1"));
        Engine.Run(4.5f);
        // Traced times: cam1 replaces cam by 4.5 s, cut2 and the scythe draw by 18.5 s, the three
        // effects by 25.5 s, and the villan takes over by 33.5 s.
        Assert.True(cut.cam1.gameObject.activeSelf && !cut.cam.gameObject.activeSelf);
        Engine.Run(14);
        Assert.True(cut.cut2.activeSelf && cut.walkingdudeanim.IsPlaying("drawskyte"));
        Engine.Run(7);
        // hellfire, crack and aim are never set by the test, only the sample objects are, so this
        // checks the script filled those fields itself.
        Assert.True(cut.hellfire.activeSelf && cut.crack.activeSelf && cut.aim.activeSelf);
        Engine.Run(8);
        Assert.True(cut.villan.activeSelf);
        // Both the cut scene's own object and cut2 end inactive once the villan is active.
        Assert.False(cutObj.activeSelf || cut.cut2.activeSelf);
    }

    [Fact]
    public void Hellfire_and_the_scythe_close_in_on_the_hero_then_burst()
    {
        var hero = Obj("achilles");
        // The hero waits at z 10; both weapons start at the origin and close in along z.
        hero.transform.position = new Vector3(0, 0, 10);
        var fire = Obj("hellfire").AddComponent<hellfire>();
        fire.achilles = hero.transform;
        fire.ih = Obj("impact", active: false);
        var scythe = Obj("scythe").AddComponent<skythe>();
        scythe.achilles = hero.transform;
        scythe.hellfire = Obj("burst", active: false);
        // At 2.9 s both are still on their way and the impact is off; by 3.1 s both bursts are on,
        // and by 3.6 s both scripts compare equal to null, that is, destroyed.
        Engine.Run(2.9f);
        Assert.InRange(fire.transform.position.z, 5, 10);
        Assert.InRange(scythe.transform.position.z, 3, 10);
        Assert.False(fire.ih.activeSelf);
        Engine.Run(0.2f);
        Assert.True(fire.ih.activeSelf && scythe.hellfire.activeSelf);
        Engine.Run(0.5f);
        Assert.True(fire == null && scythe == null);
    }

    [Fact]
    public void Victory_plays_and_the_swords_kill_stores_completed_8()
    {
        var victory = Obj("victory").AddComponent<c>();
        (victory.achilles, victory.ares, victory.camanim) = (Anim("achilles"), Anim("ares"), Anim("cam"));
        (victory.gameover, victory.victory) = (Obj("gameover", active: false), Obj("victory", active: false));
        (victory.gamebuttons, victory.gamestuffs, victory.infernobar, victory.villanjy, victory.normaljy, victory.help, victory.villanhealth) =
            (Obj("b"), Obj("s"), Obj("i"), Obj("v"), Obj("n"), Obj("h"), Obj("vh"));
        Engine.Step();
        // One step hides the game buttons and the villan's health.
        Assert.False(victory.gamebuttons.activeSelf || victory.villanhealth.activeSelf);
        // At 2.3 s ares is hit while the salvation camera plays; by 6.3 s both end screens show.
        Engine.Run(2.3f);
        Assert.True(victory.ares.IsPlaying("hit") && victory.camanim.IsPlaying("camsalvation"));
        Engine.Run(4);
        Assert.True(victory.gameover.activeSelf && victory.victory.activeSelf);

        // completed starts at 5, so reading 8 after the kill shows the kill wrote a new value
        // instead of keeping the old one.
        PlayerPrefs.SetInt("completed", 5);
        var villanObj = Obj("villan");
        Trigger(villanObj);
        var villan = villanObj.AddComponent<groundvillan>();
        (villan.goscreen, villan.gamestuff, villan.gamebuttons) = (Obj("go", active: false), Obj("stuff"), Obj("buttons"));
        (villan.victory, villan.joystick, villan.tutorial) = (Obj("victory", active: false), Obj("joy"), Obj("tut"));
        (villan.camanim, villan.villananim) = (Anim("cam"), Anim("villan"));
        villan.soul = Obj("soul", active: false).transform;
        // A trigger object named sword appearing is what kills the villan on the next step.
        Trigger(Obj("sword"));
        Engine.Step();
        Assert.Equal(8, PlayerPrefs.GetInt("completed"));
        Assert.True(villan.dead && villan.villananim.IsPlaying("rDie"));
        // Death slows time to half and spawns a soul clone; 6.1 s later the end screens show and
        // time is back to 1, and 2 s after that the soul clones are gone.
        Assert.Equal(0.5f, Time.timeScale);
        Assert.NotEmpty(Named("soul(Clone)"));
        Engine.Run(6.1f);
        Assert.True(villan.goscreen.activeSelf && villan.victory.activeSelf);
        Assert.Equal(1, Time.timeScale);
        Engine.Run(2);
        Assert.Empty(Named("soul(Clone)"));
    }

    [Fact]
    public void The_fire_trap_burns_in_cycles_while_the_hero_stays_and_the_spikes_rise_in_turn()
    {
        var trapObj = Zone("firetrap");
        var trap = trapObj.AddComponent<firetrap>();
        trapObj.AddComponent<fireTrapActivator>();
        trap.child = Obj("flames", active: false);
        trap.child.AddComponent<BoxCollider>();
        var spikes = Obj("spikes");
        spikes.AddComponent<AudioSource>();
        var t2 = spikes.AddComponent<trap2>();
        (t2.s1, t2.s2, t2.s3, t2.s4) = (Anim("s1").transform, Anim("s2").transform, Anim("s3").transform, Anim("s4").transform);
        var fire = Obj("fires");
        fire.AddComponent<AudioSource>();
        var t2f = fire.AddComponent<trap2firescript>();
        (t2f.s1, t2f.s2, t2f.s3, t2f.s4) = (Obj("f1", active: false).transform, Obj("f2", active: false).transform, Obj("f3", active: false).transform, Obj("f4", active: false).transform);
        var hero = Achilles();
        // With the hero already inside the zone, the first step arms the fire trap, lights its
        // flames with their collider, and starts the first spike and first fire.
        Engine.Step();
        Assert.True(trap.enabled && trap.meactive && trap.child.activeSelf && trap.childcollider.enabled);
        Assert.True(t2.s1.GetComponent<Animation>().IsPlaying("default") && t2f.s1.gameObject.activeSelf);
        // By 1.1 s the spikes have reached the fourth, one sound each for four, and the second
        // fire is lit.
        Engine.Run(1.1f);
        Assert.True(t2.s4.GetComponent<Animation>().IsPlaying("default") && t2f.s2.gameObject.activeSelf);
        Assert.Equal(4, spikes.GetComponent<AudioSource>().played.Count);
        Engine.Run(1);
        // At 2.1 s the flames are out, and by 6.1 s they burn again, showing the cycle repeats
        // while the hero stays.
        Assert.False(trap.child.activeSelf || t2f.s1.gameObject.activeSelf);
        Engine.Run(4);
        Assert.True(trap.child.activeSelf);
        // z 50 is far outside the 10-long zone, so one step is enough for the trap to disarm.
        hero.transform.position = new Vector3(0, 0, 50);
        Engine.Step();
        Assert.False(trap.enabled || trap.meactive);
        // Once disarmed, the flames are out after the next 8 seconds and don't come back.
        Engine.Run(8);
        Assert.False(trap.child.activeSelf);
    }

    [Fact]
    public void Archers_and_rams_fire_while_the_hero_stays_in_range_and_stop_when_he_leaves()
    {
        var archerZone = Zone("archerzone");
        var archer = archerZone.AddComponent<archerFire>();
        // The orc is created under the archer zone, and the ram script shares the same orc
        // transform below.
        archer.child = Obj("orc", archerZone).transform;
        archer.child.gameObject.AddComponent<Animation>();
        archer.child.gameObject.AddComponent<archer>();
        (archer.bulb, archer.righthand, archer.weapon) = (Obj("bulb", active: false), Obj("hand").transform, Obj("arrow", active: false).transform);
        var ramZone = Zone("ramzone");
        var ram = ramZone.AddComponent<ramFire>();
        ram.child = archer.child;
        (ram.bulb, ram.righthand, ram.weapon, ram.bar) = (Obj("rambulb", active: false), Obj("rhand").transform, Obj("log", active: false).transform, Obj("bar", active: false));
        ram.baranim = ram.bar.AddComponent<Animation>();
        var machineZone = Zone("machine");
        var machine = machineZone.AddComponent<arrowmachine>();
        (machine.holepos, machine.weapon) = (Obj("hole").transform, Obj("bolt", active: false).transform);
        var hero = Achilles();
        // The chained assignment gives the archer and the ram the same target, the hero.
        archer.target = ram.target = hero.transform;
        Engine.Step();
        // The first step lights both bulbs and the ram's bar, and already launches one log and one
        // bolt.
        Assert.True(archer.bulb.activeSelf && ram.bulb.activeSelf && ram.bar.activeSelf);
        Assert.Single(Named("log(Clone)"));
        Assert.Single(Named("bolt(Clone)"));
        // Traced counts: the archer attacks by 2.1 s, one arrow and two bolts exist at 3.1 s, and
        // two arrows and two logs at 7.1 s.
        Engine.Run(2.1f);
        Assert.True(archer.canimation.IsPlaying("Attack"));
        Engine.Run(1);
        Assert.Single(Named("arrow(Clone)"));
        Assert.Equal(2, Named("bolt(Clone)").Count());
        Engine.Run(4);
        Assert.Equal(2, Named("arrow(Clone)").Count());
        Assert.Equal(2, Named("log(Clone)").Count());
        hero.transform.position = new Vector3(0, 0, 50);
        Engine.Step();
        Assert.False(archer.bulb.activeSelf || ram.bulb.activeSelf || ram.bar.activeSelf);
        // Ten seconds after the hero left, arrows and logs are still 2, while bolts number 4.
        Engine.Run(10);
        Assert.Equal(2, Named("arrow(Clone)").Count());
        Assert.Equal(2, Named("log(Clone)").Count());
        Assert.Equal(4, Named("bolt(Clone)").Count());
    }

    [Fact]
    public void An_archer_in_view_of_the_machine_switches_cameras_in_slow_motion()
    {
        var machine = Zone("machine").AddComponent<arrowmachine>();
        (machine.holepos, machine.weapon, machine.showcam, machine.cam) = (Obj("hole").transform, Obj("bolt", active: false).transform, Obj("show", active: false), Obj("cam"));
        // An object named attacker_orc_archer with a trigger is what the machine reacts to here.
        Trigger(Obj("attacker_orc_archer"));
        Achilles();
        // One step shows the machine's camera instead of the main one and halves time; by 4.1 s
        // the main camera is back, bingo is false and time is 1.
        Engine.Step();
        Assert.True(machine.showcam.activeSelf && !machine.cam.activeSelf);
        Assert.Equal(0.5f, Time.timeScale);
        Engine.Run(4.1f);
        Assert.True(machine.cam.activeSelf && !machine.bingo);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void The_trapdoor_opens_for_its_delay_then_closes()
    {
        // Named door20: the script's delay then reads 20 and the bar later plays door20s.
        var door = Obj("door20");
        Trigger(door);
        var trap = door.AddComponent<trapdoor>();
        (trap.doorobject, trap.buttonobject, trap.bar) = (Anim("door").transform, Anim("button").transform, Anim("bar").transform);
        (trap.joystick, trap.cam3, trap.cam, trap.bigbar) = (Obj("joy").transform, Obj("cam3", active: false), Obj("cam"), Obj("bigbar", active: false));
        var hero = Achilles();
        trap.hero = hero.transform;
        Engine.Step();
        Assert.Equal(20, trap.delay);
        // On the first step the door opens: the hero pushes, the action flag is set, the door
        // slides up with its collider off and the joystick is hidden.
        Assert.True(trap.on && StatesCS.action && trap.heroanim.IsPlaying("push"));
        Assert.True(trap.doorobjectanim.IsPlaying("doorslideup") && !trap.doorcollider.enabled);
        Assert.False(trap.joystick.gameObject.activeSelf);
        // The last argument is a precision in decimal places, so the hero's yaw must round to
        // 90.0.
        Assert.Equal(90, hero.transform.eulerAngles.y, 1);
        // By 2.1 s the push is over, the joystick is back and the bar counts down.
        Engine.Run(2.1f);
        Assert.False(StatesCS.action);
        Assert.True(trap.joystick.gameObject.activeSelf && trap.baranim.IsPlaying("door20s"));
        // At 21.9 s the door is still open; the hero is then moved, and by 22.2 s it has closed
        // with its collider back on.
        Engine.Run(19.8f);
        Assert.True(trap.on);
        hero.transform.position = new Vector3(0, 0, 5);
        Engine.Run(0.3f);
        Assert.False(trap.on || trap.bigbar.activeSelf);
        Assert.True(trap.doorcollider.enabled && trap.doorobjectanim.IsPlaying("doorslidedown"));
    }

    [Fact]
    public void Level_triggers_enable_their_parts_and_reset_and_the_emitter_sends_logs()
    {
        // The hero starts at z -5, outside every trigger, so the first step must leave both hidden
        // children off.
        var hero = Achilles(-5);
        var setter = Obj("setter");
        var hidden = Obj("child", setter, active: false);
        setter.AddComponent<game1setenable>().achilles = hero.transform;
        var activator = Zone("activator", 1);
        var inner = Obj("child", activator, active: false);
        activator.AddComponent<game2activatorWithCollider>();
        var gate = Obj("gate");
        gate.AddComponent<BoxCollider>().isTrigger = true;
        // game2blocker sits on a trigger object under gate; gate's own trigger flag is what the
        // test watches.
        Trigger(Obj("blocker", gate)).gameObject.AddComponent<game2blocker>();
        var resetter = Obj("resetter");
        resetter.transform.position = new Vector3(0, 0, 30);
        Trigger(resetter);
        var reset = resetter.AddComponent<g4reset>();
        reset.inner = Obj("inner").transform;
        // This local position is what the reset must restore after the test moves inner to zero.
        reset.inner.localPosition = new Vector3(1, 2, 3);
        var emitter = Obj("emitter").AddComponent<logemitter>();
        emitter.log = Obj("log", active: false).transform;
        Engine.Step();
        Assert.False(hidden.activeSelf || inner.activeSelf);
        // Moving the hero to z 0.5 enters the setter's and the activator's range, and one step
        // switches on both hidden children.
        hero.transform.position = new Vector3(0, 0, 0.5f);
        Engine.Step();
        Assert.True(hidden.activeSelf && inner.activeSelf);
        // At z 10 the hero has passed the blocker, which turns the gate's collider solid.
        hero.transform.position = new Vector3(0, 0, 10);
        Engine.Step();
        Assert.False(gate.GetComponent<BoxCollider>().isTrigger);
        reset.inner.localPosition = Vector3.zero;
        // A trigger object named g4killer placed at the resetter's z 30 sets off the reset on the
        // next step.
        Trigger(Obj("g4killer")).transform.position = new Vector3(0, 0, 30);
        Engine.Step();
        // Comparing ToString forms, which keep one decimal, lets small float error pass; the reset
        // also turns inner to yaw 180.
        Assert.Equal(new Vector3(1, 2, 3).ToString(), reset.inner.localPosition.ToString());
        Assert.Equal(180, reset.inner.eulerAngles.y, 1);
        // After 8.1 s the emitter holds two children, so each log it sends is parented under it.
        Engine.Run(8.1f);
        Assert.Equal(2, emitter.transform.childCount);
    }

    [Fact]
    public void The_attack_button_the_camera_trigger_and_the_loggers()
    {
        var attack = Obj("attackbutton").AddComponent<attack1>();
        (attack.cam, attack.achilles) = (Anim("cam").transform, Anim("hero").transform);
        var camTrigger = Obj("camtrigger").AddComponent<CamAnim1Trigger>();
        var walker = Obj("walker");
        walker.AddComponent<BoxCollider>();
        walker.AddComponent<achillesmovement>();
        Trigger(walker).gameObject.AddComponent<Rkiller>();
        Obj("wall").AddComponent<BoxCollider>();
        Obj("updater").AddComponent<UpdaterScript>();
        // enemyno is static and set after the script is added but before the step, so reading 0
        // afterwards shows the step cleared it.
        UpdaterScript.enemyno = 7;
        var log = new StringWriter();
        var stdout = Console.Out;
        // Debug.Log writes through Console.WriteLine, so redirecting Console captures what the
        // scripts log; the finally restores output even if the step throws.
        Console.SetOut(log);
        try { Engine.Step(); }
        finally { Console.SetOut(stdout); }
        // onClick and Trigger are called directly, outside any engine step, and their log output
        // is not captured.
        attack.onClick();
        camTrigger.Trigger();
        Assert.True(attack.camanimation.IsPlaying("gameattackstart") && attack.achillesanimation.IsPlaying("attack 1"));
        Assert.Equal(1, camTrigger.anim1Index);
        Assert.Equal(0, UpdaterScript.enemyno);
        Assert.Contains("walle", log.ToString());
        // The text matches Object.ToString for the wall's collider: the owner's name wall, then
        // the type name in brackets.
        Assert.Contains("wall (BoxCollider)", log.ToString());
    }
}
