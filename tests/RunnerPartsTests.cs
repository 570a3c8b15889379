/*
 * Tests the runner's components one at a time. Each test builds bare objects with Obj, Sample,
 * Slots and Pelvis and attaches one component. It then sets the static RStatus flags that
 * component reads, advances time with Engine.Step or Engine.Run, and asserts on positions, flags,
 * animations or the clones that Named finds. Shared state lives in RStatus statics and
 * tutorialon.counter, so each test sets every flag it relies on before stepping. Tests that loop
 * over several component types call Engine.Reset between cases so one case's objects and flags do
 * not leak into the next.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The runner's parts: its sections, clean-up, tutorial, archers, animals and effects.</summary>
public class RunnerPartsTests : SceneTest
{
    /// <summary>
    /// Templates start inactive, so an active object found later is a copy made by the component
    /// under test. Its "(Clone)" name keeps it apart from the template in Named queries.
    /// </summary>
    static GameObject Sample(string name) => Obj(name, active: false);

    /// <summary>
    /// Creates count children named pos0, pos1 and so on under holder. Holders put their copies
    /// under these slots, which is why later checks test that a copy's parent name starts with
    /// "pos".
    /// </summary>
    static Transform[] Slots(GameObject holder, int count) =>
        Enumerable.Range(0, count).Select(i => Obj("pos" + i, holder).transform).ToArray();

    /// <summary>
    /// A trigger named after the hero's pelvis bone, at the given z. The z argument lets a test
    /// place it just behind a moving object, as the arrow test does with its z minus 0.5.
    /// </summary>
    static GameObject Pelvis(float z = 0)
    {
        var o = Obj("Bip01 Pelvis");
        o.transform.position = new Vector3(0, 0, z);
        Trigger(o);
        return o;
    }

    /// <summary>
    /// One land template serves both holders and groundholders. Dive gets three entries and water
    /// four, each list repeating one template. The single Step lets the spawner's start-up run
    /// before a test changes speed or flags.
    /// </summary>
    static Rmakeobstacles Maker()
    {
        var maker = Obj("Player").AddComponent<Rmakeobstacles>();
        maker.holders = maker.groundholders = new[] { Sample("land").transform };
        maker.diveholders = Enumerable.Repeat(Sample("dive").transform, 3).ToArray();
        maker.waterholders = Enumerable.Repeat(Sample("water").transform, 4).ToArray();
        RStatus.ob = RStatus.playing = true;
        Engine.Step();
        return maker;
    }

    [Fact]
    public void Sections_are_spawned_ahead_one_gap_apart_at_growing_speed()
    {
        var maker = Maker();
        RStatus.speed = 7;
        RStatus.makeob = true;
        // Half a second is expected to yield four land sections spaced 15 apart (15, 30, 45, 60).
        // The speed is expected to rise 0.2 per section: 7 + 4 × 0.2 = 7.8.
        Engine.Run(0.5f);
        var zs = Named("land(Clone)").Select(o => o.transform.position.z).OrderBy(z => z);
        Assert.Equal(new float[] { 15, 30, 45, 60 }, zs);
        Assert.Equal(7.8f, RStatus.speed, 3);
        Assert.Equal(4, RStatus.obstacleno);
    }

    /// <summary>
    /// Each row is a starting speed and the gain expected from one ground section. The gain shrinks
    /// as the speed grows, from 0.2 at 15.9 down to 0 at 50.
    /// </summary>
    [Theory]
    [InlineData(15.9f, 0.2f)]
    [InlineData(20, 0.1f)]
    [InlineData(24, 0.05f)]
    [InlineData(30, 0.02f)]
    [InlineData(40, 0.01f)]
    [InlineData(50, 0f)]
    public void Ground_sections_raise_the_speed_in_shrinking_bands(float speed, float gain)
    {
        Maker();
        RStatus.speed = speed;
        RStatus.groundmakeob = true;
        RStatus.obstacleno = 3;
        Engine.Step();
        Assert.Equal(speed + gain, RStatus.speed, 4);
        // One ground section is expected to narrow the gap by 0.03 from 16.
        Assert.Equal(16 - 0.03f, RStatus.groundgap, 4);
    }

    [Fact]
    public void The_ground_gap_narrows_slower_below_13_and_holds_at_11()
    {
        Maker();
        RStatus.groundmakeob = true;
        // Pairs of gap before and after one section: below 13 it narrows by only 0.01 (12 becomes
        // 11.99), and at 11 it does not change.
        foreach (var (gap, next) in new[] { (12f, 11.99f), (11f, 11f) })
        {
            RStatus.groundgap = gap;
            RStatus.obstacleno = 3;
            Engine.Step();
            Assert.Equal(next, RStatus.groundgap, 4);
        }
    }

    [Fact]
    public void Dive_and_water_sections_are_spawned_below_and_ahead()
    {
        Maker();
        RStatus.divemakeob = true;
        Engine.Run(0.5f);
        var dives = Named("dive(Clone)").Select(o => o.transform).ToList();
        Assert.Equal(3, dives.Count);
        // Every dive copy is placed at z 502, at least one is 60 below, and the first is tipped 90
        // degrees about x.
        Assert.All(dives, d => Assert.Equal(502, d.position.z));
        Assert.Contains(dives, d => d.position.y == -60);
        Assert.Equal(90, dives[0].eulerAngles.x, 1);
        // Dive spawning is switched off and the count cleared, so the next step is expected to
        // make exactly one water copy, as Single requires.
        RStatus.divemakeob = false;
        RStatus.obstacleno = 0;
        RStatus.watermakeob = true;
        RStatus.swimspeed = 9;
        Engine.Step();
        var water = Named("water(Clone)").Single().transform.position;
        // Comparing the printed forms compares Vector3's rounded text rather than exact floats.
        Assert.Equal(new Vector3(0, -547.9f, 20).ToString(), water.ToString());
        // One water section is expected to raise the swim speed from 9 by 0.4.
        Assert.Equal(9.4f, RStatus.swimspeed, 4);
    }

    [Fact]
    public void Land_holders_fill_a_lane_slot_and_createside_a_side_slot()
    {
        foreach (var type in new[] { typeof(holder1), typeof(holder2_complete), typeof(holder2_enemy), typeof(holder2_runner), typeof(holder3), typeof(createside) })
        {
            Engine.Reset();
            // makesides is set for createside, which this loop checks the same way as the lane
            // holders.
            RStatus.makesides = true;
            var holder = Obj("holder");
            var item = Sample("item").transform;
            // The component type changes each iteration, so AddComponent<T> is reached through
            // reflection. The empty Type array selects the parameterless generic overload.
            var script = (MonoBehaviour)typeof(GameObject).GetMethod("AddComponent", new System.Type[0]).MakeGenericMethod(type).Invoke(holder, null);
            // The holders declare different subsets of these array fields, so GetField may return
            // null and ?. skips the missing ones. Every array repeats one template eight times, so
            // any index the holder picks is filled.
            foreach (var f in new[] { "e", "ne", "a", "threelaned" })
                type.GetField(f)?.SetValue(script, Enumerable.Repeat(item, 8).ToArray());
            type.GetField("coins")?.SetValue(script, item);
            type.GetField("t0")?.SetValue(script, item);
            // pos has no null check, so every listed type must declare a pos field or reflection
            // throws here.
            type.GetField("pos").SetValue(script, Slots(holder, 5));
            Engine.Step();
            var copies = Named("item(Clone)");
            Assert.NotEmpty(copies);
            Assert.All(copies, c => Assert.StartsWith("pos", c.transform.parent.name));
            // Whatever a holder picked, each copy must be active and sit under one of the pos
            // slots.
            Assert.All(copies, c => Assert.True(c.activeSelf));
        }
        // holder1's top band (97-99) picks the sixth piece of its own pieces.
        Engine.Reset();
        var land = Obj("holder");
        var holder1 = land.AddComponent<holder1>();
        // Array.Fill writes into holder1's existing ne array, so that array keeps its declared
        // length.
        System.Array.Fill(holder1.ne, Sample("piece").transform);
        holder1.pos = Slots(land, 5);
        // Tries seeds from 0 upward until one whose first Random.Range(0, 100) draw is 97 or more,
        // then reseeds with it so the holder's first draw lands in the top band. First throws if
        // none of the 500 seeds qualifies.
        Random.InitState(Enumerable.Range(0, 500).First(seed => { Random.InitState(seed); return Random.Range(0, 100) >= 97; }));
        Engine.Step();
        // Index 5 is the sixth piece, and only one copy of it is made.
        Assert.Equal(5, holder1.item);
        Assert.Single(Named("piece(Clone)"));
    }

    [Fact]
    public void Dive_and_water_holders_fill_their_slots()
    {
        foreach (var type in new[] { typeof(diveholder), typeof(diveholderhole), typeof(waterbig), typeof(waterholdertwin), typeof(watersingle), typeof(watertree) })
        {
            Engine.Reset();
            var holder = Obj("holderSingle(Clone)");
            var item = Sample("item").transform;
            var script = (MonoBehaviour)typeof(GameObject).GetMethod("AddComponent", new System.Type[0]).MakeGenericMethod(type).Invoke(holder, null);
            // Every water and dive holder must declare an a field; five copies of one template
            // stand in for its pieces.
            type.GetField("a").SetValue(script, Enumerable.Repeat(item, 5).ToArray());
            var slots = Slots(holder, 5);
            type.GetField("pos").SetValue(script, slots);
            Engine.Step();
            var copies = Named("item(Clone)");
            Assert.NotEmpty(copies);
            Assert.All(copies, c => Assert.Contains(c.transform.parent, slots));
            // Copies sit exactly at their slot's origin.
            Assert.All(copies, c => Assert.Equal(Vector3.zero.ToString(), c.transform.localPosition.ToString()));
        }
    }

    [Fact]
    public void The_twin_water_holder_leaves_one_of_three_slots_empty()
    {
        // A fixed seed makes the holder's choice of empty slot repeatable.
        Random.InitState(3);
        var holder = Obj("twin");
        var twin = holder.AddComponent<waterholdertwin>();
        twin.a = new[] { Sample("log").transform, Sample("log").transform };
        twin.pos = Slots(holder, 3);
        Engine.Step();
        // Two of the three slots receive one log each, and emptypos indexes the slot left bare.
        Assert.Equal(2, twin.pos.Count(p => p.childCount == 1));
        Assert.Equal(0, twin.pos[twin.emptypos].childCount);
    }

    [Fact]
    public void Clean_up_triggers_free_the_slot_and_remove_what_is_passed()
    {
        var section = Obj("section");
        var cleanup = Obj("cleanup", section);
        // The section's clean-up trigger is given a unit size.
        Trigger(cleanup).size = new Vector3(1, 1, 1);
        cleanup.AddComponent<g1colliderkiller>().myparent = section;
        var terrainPiece = Obj("piece");
        var terrainKill = Obj("terrainkill", terrainPiece);
        Trigger(terrainKill);
        terrainKill.AddComponent<killterrain>().myparent = terrainPiece;
        var slot = Obj("slot");
        Trigger(slot).gameObject.AddComponent<killchildonhero>();
        Obj("rock", slot);
        // A plain, non-trigger collider overlapping the killer trigger at the origin; the test
        // expects it to be destroyed.
        var ship = Obj("ship");
        ship.AddComponent<BoxCollider>();
        Trigger(Obj("killer")).gameObject.AddComponent<killer>();
        // Two sections are counted, and clean-up is expected to free one slot (2 becomes 1).
        RStatus.obstacleno = 2;
        Pelvis();
        Engine.Step();
        // The second step gives Unity's deferred Destroy time to take effect before the null
        // checks.
        Engine.Step();
        // Destroyed Unity objects compare equal to null through Unity's overloaded equality, which
        // is what these checks rely on.
        Assert.True(section == null && ship == null);
        Assert.Equal(1, RStatus.obstacleno);
        Assert.Equal(0, slot.transform.childCount);
        // The terrain piece outlives the touch and is only gone after about another second.
        Assert.False(terrainPiece == null);
        Engine.Run(1.1f);
        Assert.True(terrainPiece == null);
    }

    [Fact]
    public void Newterrain_frees_its_slot_and_Rmakeplanes_lays_a_plane_ahead()
    {
        var piece = Obj("piece");
        Trigger(Obj("edge", piece)).gameObject.AddComponent<newterrain>().myparent = piece;
        var planes = Obj("planes");
        // The plane maker sits at z 0.2; the plane is expected 200 further ahead, at z 200.2 and y
        // −547.
        planes.transform.position = new Vector3(0, 0, 0.2f);
        var maker = Trigger(planes).gameObject.AddComponent<Rmakeplanes>();
        maker.plane1 = maker.plane2 = Sample("plane").transform;
        RStatus.obstacleno = 3;
        Pelvis();
        Engine.Run(0.1f);
        Assert.True(piece == null);
        // newterrain frees one slot, so the count drops from 3 to 2.
        Assert.Equal(2, RStatus.obstacleno);
        var plane = Named("plane(Clone)").Single();
        Assert.True(plane.activeSelf);
        Assert.Equal(new Vector3(0, -547, 200.2f).ToString(), plane.transform.position.ToString());
    }

    // The tutorial's collider ahead of the hero, with its four prompts hidden.
    static tutorialon Prompter()
    {
        // Four hidden prompts (counter, attack, jump and move) are attached, showtutorial is
        // turned on, and one step runs the component's start-up.
        var tut = Trigger(Obj("tutorialcollider")).gameObject.AddComponent<tutorialon>();
        tut.countertut = Obj("c", active: false); tut.attacktut = Obj("a", active: false);
        tut.jumptut = Obj("j", active: false); tut.movetut = Obj("m", active: false);
        RStatus.showtutorial = true;
        Engine.Step();
        return tut;
    }

    [Fact]
    public void A_tutorial_prompt_slows_time_until_the_prompted_swipe()
    {
        var tut = Prompter();
        // An objump collider touching the tutorial collider is expected to show the jump prompt,
        // wait for an up swipe and slow time to 0.02.
        Obj("objump").AddComponent<BoxCollider>();
        Engine.Step();
        Assert.True(tut.jumptut.activeSelf && RStatus.swipeupstandby);
        Assert.Equal(0.02f, Time.timeScale);
        // The gesture handler gets the same jump prompt object so handleswipeup can hide it,
        // restore time to 1 and count one answered prompt.
        var gestures = Obj("player").AddComponent<Rgesturedetection>();
        gestures.jumptut = tut.jumptut;
        gestures.handleswipeup();
        Assert.Equal(1, Time.timeScale);
        Assert.False(tut.jumptut.activeSelf || RStatus.swipeupstandby);
        Assert.Equal(1, tutorialon.counter);
    }

    [Fact]
    public void The_tutorial_prompts_each_kind_once_and_resets_after_four()
    {
        var tut = Prompter();
        // Each collider is destroyed and stepped away before the next, so every name is a new
        // contact. The second obrock checks that a kind already prompted is not prompted again.
        foreach (var name in new[] { "flyArrow", "enemyWolf", "obrock", "obrock", "objump" })
        {
            var o = Obj(name);
            o.AddComponent<BoxCollider>();
            Engine.Step();
            Object.Destroy(o);
            Engine.Step();
        }
        Assert.True(tut.countertut.activeSelf && tut.attacktut.activeSelf && tut.movetut.activeSelf && tut.jumptut.activeSelf);
        // Four different kinds give four prompts; the fifth contact after that turns the tutorial
        // off, hides its collider and resets the counter to 0.
        Assert.Equal(4, tutorialon.counter);
        Obj("obrock").AddComponent<BoxCollider>();
        Engine.Step();
        Assert.False(RStatus.showtutorial);
        Assert.False(tut.gameObject.activeSelf);
        Assert.Equal(0, tutorialon.counter);
    }

    [Fact]
    public void Tutobstaclemaker_throws_an_obstacle_into_the_heros_lane()
    {
        var player = Obj("player");
        // The hero stands in the right lane at x 1.5.
        player.transform.position = new Vector3(1.5f, 0, 0);
        var exit = Obj("exit");
        var maker = Trigger(Obj("MoveHolder")).gameObject.AddComponent<tutobstaclemaker>();
        maker.sample = Enumerable.Repeat(Sample("obrock").transform, 3).ToArray();
        maker.player = player.transform; maker.exit = exit.transform;
        Pelvis();
        Engine.Step();
        var rock = Named("obrock(Clone)").Single();
        // The rock is expected in the hero's lane (x 1.5), 10 ahead of the origin, and parented to
        // exit.
        Assert.Equal(new Vector3(1.5f, 0, 10).ToString(), rock.transform.position.ToString());
        Assert.Same(exit.transform, rock.transform.parent);
        Assert.True(rock.activeSelf);
    }

    [Fact]
    public void The_archer_shoots_when_the_hero_comes_near_and_dies_to_a_deflected_arrow()
    {
        var player = Obj("player");
        // A chest target is nested under the player, through outer and hero.
        Obj("chesttarget", Obj("hero", Obj("outer", player)));
        var archer = Obj("OrcArcher(Clone)");
        archer.transform.position = new Vector3(0, 0, 20);
        // The archer gets two triggers: one 40 units deep and one of default size.
        Trigger(archer).size = new Vector3(4, 4, 40);
        Trigger(archer);
        archer.AddComponent<AudioSource>();
        var attacker = archer.AddComponent<RAttacker>();
        attacker.child = Obj("body", archer).transform;
        attacker.child.gameObject.AddComponent<Animation>();
        attacker.player = player.transform;
        attacker.weapon = Sample("flyArrow").transform;
        // Before the hero arrives, the archer plays ready.
        Engine.Step();
        Assert.True(attacker.canimation.IsPlaying("ready"));
        Pelvis();
        Engine.Step();
        Assert.True(attacker.canimation.IsPlaying("Attack"));
        // With the hero near, Attack plays at double speed.
        Assert.Equal(2, attacker.canimation["Attack"].speed);
        // After 0.7 seconds the arrow has been fired as an active copy parented to the player.
        Engine.Run(0.7f);
        var arrow = Named("flyArrow(Clone)").Single();
        Assert.True(attacker.fired && arrow.activeSelf);
        Assert.Same(player.transform, arrow.transform.parent);
        // A flyArrow trigger placed on the archer stands in for a deflected arrow; the archer is
        // expected to play die.
        Trigger(Obj("flyArrow")).transform.position = archer.transform.position;
        Engine.Step();
        Assert.True(attacker.canimation.IsPlaying("die"));
        Object.Destroy(archer);
        // Once the archer is gone, the archerer flag is expected to be cleared on the next step.
        RStatus.archerer = true;
        Engine.Step();
        Assert.False(RStatus.archerer);
    }

    [Fact]
    public void A_flying_arrow_speeds_up_to_35_and_is_deflected_back()
    {
        RStatus.arrowspeed = 34.8f;
        RStatus.playing = true;
        var arrow = Obj("flyArrow");
        arrow.transform.position = new Vector3(0, 0, 10);
        // A yaw of 180 makes the arrow travel toward decreasing z.
        arrow.transform.rotation = Quaternion.Euler(0, 180, 0);
        arrow.AddComponent<AudioSource>();
        Trigger(arrow);
        var fly = arrow.AddComponent<flyarrow>();
        Engine.Step();
        // One step raises the shared arrow speed from 34.8 by 0.5 to 35.3. A second step leaves it
        // there, so the increase stops once it passes 35.
        Assert.Equal(35.3f, RStatus.arrowspeed, 3);
        Engine.Step();
        Assert.Equal(35.3f, RStatus.arrowspeed, 3);
        Assert.Equal(34, fly.speed);
        Assert.True(arrow.transform.position.z < 10);
        // The pelvis is placed 0.5 behind the arrow's current z, so the arrow meets it. It is
        // expected to switch to speed 45 and then move toward increasing z.
        Pelvis(arrow.transform.position.z - 0.5f);
        Engine.Step();
        Assert.Equal(45, fly.speed);
        var z = arrow.transform.position.z;
        Engine.Step();
        Assert.True(arrow.transform.position.z > z);
        // The arrow is gone within four seconds.
        Engine.Run(4);
        Assert.True(arrow == null);
    }

    [Fact]
    public void Wooshblood_spatters_at_the_archers_height()
    {
        // The body's name decides the spatter height: 0.8 for orc and 0.2 for mermaid. The spatter
        // is parented to the body's holder.
        foreach (var (name, y) in new[] { ("orc", 0.8f), ("mermaid", 0.2f) })
        {
            var holder = Obj("slot");
            var body = Obj(name, holder).AddComponent<archer>();
            body.spatter = Sample("spatter").transform;
            body.wooshblood();
            Assert.Same(holder.transform, body.spatter1.parent);
            Assert.Equal(y, body.spatter1.localPosition.y, 3);
        }
    }

    [Fact]
    public void An_animal_chases_unless_touched_in_its_first_second()
    {
        RStatus.playing = true;
        var target = Obj("target");
        target.transform.position = new Vector3(0, 0, -100);
        var lion = Obj("lion").AddComponent<animalrun>();
        lion.target = target.transform;
        lion.child = Obj("body", lion.gameObject).transform;
        lion.child.gameObject.AddComponent<Animation>();
        // With no pelvis near, the lion is running and playing Run after two seconds and has moved
        // 4 to 6 units toward the target at z −100.
        Engine.Run(2);
        Assert.True(lion.running && lion.childanimation.IsPlaying("Run"));
        Assert.InRange(lion.transform.position.z, -6, -4);

        var bear = Obj("bear");
        Trigger(bear);
        var touched = bear.AddComponent<animalrun>();
        touched.target = target.transform;
        // The bear is its own child, so its Animation component carries the Eat clip.
        touched.child = bear.transform;
        bear.AddComponent<Animation>();
        Pelvis();
        // Touched by the pelvis within its first second, the bear never starts running and stays
        // at z 0.
        Engine.Run(1.5f);
        Assert.False(touched.running);
        Assert.True(touched.childanimation.IsPlaying("Eat"));
        Assert.Equal(0, bear.transform.position.z);
    }

    [Fact]
    public void Attackers_walk_on()
    {
        var a = Obj("attacker");
        a.AddComponent<Animation>();
        var walker = a.AddComponent<attackers>();
        // The walk has not begun by 1.9 seconds but has begun by 3, and has covered about a unit
        // of z.
        Engine.Run(1.9f);
        Assert.False(walker.run);
        Engine.Run(1.1f);
        Assert.True(walker.run && walker.canimation.IsPlaying("walk"));
        Assert.InRange(a.transform.position.z, 0.9f, 1.3f);
    }

    [Fact]
    public void Fps_shows_the_frame_rate()
    {
        var counter = Obj("fps").AddComponent<fps>();
        counter.gz = Obj("text").AddComponent<Text>();
        // Engine advances at a rate the counter reports as 30 frames a second.
        Engine.Run(0.6f);
        Assert.Equal(30, float.Parse(counter.gz.text), 0);
    }

    [Fact]
    public void Timed_removal()
    {
        var d = Obj("d"); d.AddComponent<deactivate>();
        var d3 = Obj("d3"); d3.AddComponent<destroyin3>();
        var armour = Obj("armour"); armour.AddComponent<destroyArmour>();
        var log = Obj("log"); log.AddComponent<log>();
        var fire = Obj("fire"); fire.AddComponent<trap2fire>();
        RStatus.trophyon = true;
        // Expected order: the fire is hidden by 2.1 seconds, d3 is destroyed by 3.1 and d by 4.1.
        // The log has moved about 4 units by then and is gone by 10.1.
        Engine.Run(2.1f);
        Assert.False(fire.activeSelf);
        Engine.Run(1);
        Assert.True(d3 == null && d != null);
        Engine.Run(1);
        Assert.True(d == null && log != null);
        Assert.InRange(log.transform.position.z, 3.9f, 4.2f);
        Engine.Run(6);
        Assert.True(log == null);
        // Destroying the armour is expected to clear trophyon.
        Object.Destroy(armour);
        Engine.Step();
        Assert.False(RStatus.trophyon);
    }

    [Fact]
    public void Rotations_and_followers_move_their_objects()
    {
        var bdo = Obj("bd"); bdo.AddComponent<bd>();
        var coin = Obj("coin"); coin.AddComponent<coinrotation>();
        var dagger = Obj("dagger"); dagger.AddComponent<daggerrotation>();
        var spin = Obj("spin"); spin.AddComponent<FS_rotateThis>();
        var target = Obj("target");
        target.transform.position = new Vector3(10, 0, 0);
        var look = Obj("look").AddComponent<lookat>(); look.target = target.transform;
        var dive = Obj("divecam").AddComponent<divecam>(); dive.target = target.transform;
        var follow = Obj("follow").AddComponent<SmoothFollow2D>(); follow.target = target.transform;
        var dude = Obj("dude"); dude.AddComponent<resetdude>();
        var wrong = Obj("arrow").AddComponent<arrow>(); wrong.target = target.transform;
        Engine.Run(0.5f);
        // Euler angles come back in 0 to 360, so 335 is the same heading as −25.
        Assert.Equal(335, bdo.transform.eulerAngles.y, 0);
        Assert.Equal(335, coin.transform.eulerAngles.y, 0);
        Assert.Equal(210, dagger.transform.eulerAngles.y, 0);
        Assert.Equal(45, spin.transform.eulerAngles.x, 0);
        // The target lies straight along +x, so looking at it is a yaw of 90.
        Assert.Equal(90, look.transform.eulerAngles.y, 1);
        Assert.Equal(90, dive.transform.eulerAngles.y, 1);
        // The follower is only partway to x 10 after half a second.
        Assert.InRange(follow.transform.position.x, 5, 10);
        // Dropped below 0, the dude is put back at y 0.
        dude.transform.position = new Vector3(0, -3, 0);
        Engine.Step();
        Assert.Equal(0, dude.transform.position.y);
        Assert.False(wrong.wrongway);
        // Moving the target behind the object sets wrongway.
        target.transform.position = new Vector3(0, 0, -10);
        Engine.Step();
        Assert.True(wrong.wrongway);
    }

    [Fact]
    public void Looks_follow_time_and_the_screen()
    {
        Screen.height = 1500;
        // A 1000 × 1500 portrait screen. The minimap rect is expected at x 820 and y 1050 with
        // width 1500 / 3.5, and the blood overlay's height matches the screen's 1500.
        Screen.width = 1000;
        var water = Obj("water"); water.AddComponent<Renderer>(); water.AddComponent<ScrollUV>();
        var skin = Obj("assassin"); skin.AddComponent<Renderer>();
        var tex = skin.AddComponent<assassintexture>();
        tex.mytex1 = new Texture(); tex.mytex2 = new Texture(); tex.mytex3 = new Texture(); tex.mytex4 = new Texture();
        var cam = Obj("minimap"); cam.AddComponent<Camera>(); cam.AddComponent<viewportsetting>();
        var blood = Obj("blood").AddComponent<bloodyscreen>(); blood.me = blood.gameObject.AddComponent<RectTransform>();
        var label = Obj("label"); label.AddComponent<GUIText>(); label.AddComponent<textsize>();
        Engine.Run(1);
        // After one second the water texture offset has scrolled 0.5 in x.
        Assert.Equal(0.5f, water.GetComponent<Renderer>().material.mainTextureOffset.x, 2);
        Assert.Contains(skin.GetComponent<Renderer>().material.mainTexture, new[] { tex.mytex1, tex.mytex2, tex.mytex3, tex.mytex4 });
        var view = cam.GetComponent<Camera>().pixelRect;
        Assert.Equal((820f, 1050f, 1500 / 3.5f), (view.x, view.y, view.width));
        Assert.Equal(1500, blood.me.rect.height);
        Assert.Equal(100, label.GetComponent<GUIText>().fontSize);
    }
}
