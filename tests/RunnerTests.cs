/*
 * Drives the whole runner through RunnerScene, which builds the example scene. Menu sets the
 * tutorial preference and steps once so the menu start-up runs. Run starts a game and gives the
 * obstacle maker blank dive and water sections. Touch drops a named collider on the hero's
 * collider so a hazard, pickup or stage marker fires on the next step. Results are read from
 * PlayerPrefs, the RStatus and StatesCS statics, Time.timeScale, animations and UI text. Menu
 * assigns s and the other helpers read it, so Menu or Run must come first.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The runner's menu, run, swipes, pause, hazards, pickups, dive, tilt and revive through its scene, as the example builds it.</summary>
public class RunnerTests : SceneTest
{
    RunnerScene s;
    /// <summary>
    /// The animation on the hero that the scene's status object selected.
    /// </summary>
    Animation Hero => s.status.cheroanimation;

    RunnerScene Menu(bool tutorial = false)
    {
        // A stored tutorial value of 2 skips the tutorial. When it is left unset, the menu is
        // expected to switch the tutorial on and store 1.
        if (!tutorial) PlayerPrefs.SetInt("tutorial", 2);
        s = new RunnerScene();
        Engine.Step();
        return s;
    }

    RunnerScene Run()
    {
        Menu().status.StartGame();
        // The example's track has no dive or water; these runs get blank sections for them.
        var maker = s.player.GetComponent<Rmakeobstacles>();
        // One inactive section fills all four slots of each list, so spawning these sections adds
        // nothing visible.
        maker.diveholders = maker.waterholders = Enumerable.Repeat(Obj("section", active: false).transform, 4).ToArray();
        Engine.Step();
        return s;
    }

    // An object named so that the hero's pelvis touches it in the next frame.
    GameObject Touch(string name, bool step = true)
    {
        var o = Obj(name);
        // Placed on the hero collider so the contact happens on the very next step.
        o.transform.position = s.status.herocollider.position;
        o.AddComponent<Animation>();
        o.AddComponent<BoxCollider>();
        // Passing step false lets the caller add components, as movewind does, before the first
        // contact.
        if (step) Engine.Step();
        return o;
    }

    [Fact]
    public void The_menu_grants_gems_on_the_first_play_picks_the_hero_and_shows_the_totals()
    {
        PlayerPrefs.SetInt("High_Score", 50);
        PlayerPrefs.SetInt("Total_Coin", 7);
        PlayerPrefs.SetInt("current_hero", 1);
        Menu(tutorial: true);
        // The first play is expected to store Play_Count 1 and grant 20 gems, shown in the menu
        // with the stored high score and coin total.
        Assert.Equal(1, PlayerPrefs.GetInt("Play_Count"));
        Assert.Equal("20", s.gemmenu.text);
        Assert.Equal("50", s.scoremenu.text);
        Assert.Equal("7", s.coinmenu.text);
        // current_hero 1 selects heroes[1], which is moved under outer and becomes the status
        // object's hero.
        Assert.Same(s.outer.transform, s.heroes[1].transform.parent);
        Assert.Same(s.heroes[1], s.status.hero);
        Assert.Equal(1, s.status.charactermultiplier);
        Assert.True(RStatus.showtutorial);
        Assert.Equal(1, PlayerPrefs.GetInt("tutorial"));
        Assert.True(s.menu.activeSelf);
    }

    [Fact]
    public void The_gem_grant_is_only_for_the_first_play()
    {
        PlayerPrefs.SetInt("Play_Count", 1);
        PlayerPrefs.SetInt("Gems", 3);
        Menu();
        // With Play_Count already 1, the gems stay at 3 and the count goes to 2.
        Assert.Equal(3, PlayerPrefs.GetInt("Gems"));
        Assert.Equal(2, PlayerPrefs.GetInt("Play_Count"));
        Assert.False(RStatus.showtutorial);
        Assert.Equal(0, s.status.charactermultiplier);
    }

    [Fact]
    public void StartGame_resets_the_run_and_turns_on_the_tutorial_or_the_obstacle_starter()
    {
        Menu(tutorial: true);
        RStatus.scorefinal = 99;
        s.status.StartGame();
        Assert.True(RStatus.playing && RStatus.running);
        // StartGame clears the last final score and sets the run speed back to 7.
        Assert.Equal(0, RStatus.scorefinal);
        Assert.Equal(7, RStatus.speed);
        Assert.True(s.game.activeSelf && !s.menu.activeSelf);
        Assert.True(s.tutorialob.activeSelf && s.tutorialcollider.activeSelf);
        Assert.False(s.startermakeob.activeSelf);
        Assert.True(Hero.IsPlaying("run"));

        // Without the tutorial, the obstacle starter is switched on instead of the tutorial
        // objects.
        Menu().status.StartGame();
        Assert.True(s.startermakeob.activeSelf);
        Assert.False(s.tutorialob.activeSelf);
    }

    [Fact]
    public void The_player_runs_forward_and_the_score_follows_z()
    {
        Run();
        Engine.Run(2);
        // Starting at z −540 and running at 7 to 8 units a second, two seconds end between −526.5
        // and −524.
        Assert.InRange(s.player.transform.position.z, -540 + 7 * 2 - 0.5f, -540 + 8 * 2);
        RStatus.running = false;
        Engine.Step();
        // Score is the truncated distance times 4. For example, z −525.3 gives (int) −525 + 540 =
        // 15, shown as 60.
        Assert.Equal("Score :" + ((int)s.player.transform.position.z + 540) * 4, s.scoregame.text);
    }

    [Fact]
    public void Diving_moves_down_and_swimming_moves_forward_at_their_speeds()
    {
        Run();
        RStatus.running = false;
        RStatus.diving = true;
        var start = s.player.transform.position;
        Engine.Run(1);
        // Diving drops about 28 units in one second; swimming advances about 9 in z.
        Assert.InRange(start.y - s.player.transform.position.y, 27, 29);
        RStatus.diving = false;
        RStatus.swimming = true;
        start = s.player.transform.position;
        Engine.Run(1);
        Assert.InRange(s.player.transform.position.z - start.z, 8.5f, 9.5f);
    }

    [Fact]
    public void Swipes_change_lane_jump_and_attack_within_the_lanes()
    {
        Run();
        // Lanes are at x −1.5, 0 and 1.5. A second left swipe stays at −1.5, and two right swipes
        // reach 1.5.
        RunnerScene.Swipe(-150, 0);
        Engine.Run(0.2f);
        Assert.Equal(-1.5f, s.player.transform.position.x);
        RunnerScene.Swipe(-150, 0);
        Engine.Run(0.2f);
        Assert.Equal(-1.5f, s.player.transform.position.x);
        RunnerScene.Swipe(150, 0);
        Engine.Run(0.2f);
        RunnerScene.Swipe(150, 0);
        Engine.Run(0.2f);
        Assert.Equal(1.5f, s.player.transform.position.x);
        RunnerScene.Swipe(0, 150);
        Assert.True(Hero.IsPlaying("jump"));
        // The jump sound is the last clip played on the player's audio source.
        Assert.Same(s.gestures.jumpSound, s.player.GetComponent<AudioSource>().played.Last());
        // The jump is given time to finish before the down swipe starts runattack1.
        Engine.Run(1.2f);
        RunnerScene.Swipe(0, -150);
        Assert.True(Hero.IsPlaying("runattack1"));
    }

    [Fact]
    public void Swipes_are_refused_while_paused_diving_or_during_another_prompt()
    {
        Run();
        StatesCS.paused = true;
        RunnerScene.Swipe(-150, 0);
        StatesCS.paused = false;
        RStatus.diving = true;
        RunnerScene.Swipe(-150, 0);
        RStatus.diving = false;
        Engine.Run(0.2f);
        // Swipes made while paused or diving are dropped, so the hero stays at x 0.
        Assert.Equal(0, s.player.transform.position.x);

        RStatus.swipeupstandby = true;
        Time.timeScale = 0.02f;
        // While an up swipe is awaited, a sideways swipe is ignored; the up swipe clears the wait
        // and restores normal time.
        RunnerScene.Swipe(-150, 0);
        Assert.Equal(0, s.player.transform.position.x);
        RunnerScene.Swipe(0, 150);
        Assert.False(RStatus.swipeupstandby);
        Assert.Equal(1, Time.timeScale);

        RStatus.swipedownstandby = true;
        RStatus.archerer = true;
        Engine.Run(1.2f);
        RunnerScene.Swipe(0, -150);
        // A down swipe answering its prompt while an archer is flagged stores tutorial 2.
        Assert.Equal(2, PlayerPrefs.GetInt("tutorial"));
    }

    [Fact]
    public void The_back_key_pauses_resumes_and_from_a_finished_run_goes_home()
    {
        Run();
        Input.PressKey(KeyCode.Escape);
        Engine.Step();
        // The first Escape pauses and stops time, and the second resumes.
        Assert.Equal("paused", s.State);
        Assert.Equal(0, Time.timeScale);
        Assert.True(s.pauseScreen.activeSelf && StatesCS.paused);
        Input.PressKey(KeyCode.Escape);
        Engine.Step();
        Assert.Equal(1, Time.timeScale);
        Assert.False(s.pauseScreen.activeSelf || StatesCS.paused);

        s.swimtut.SetActive(true);
        // A rock ends the run, so the following Escape goes home. Home hides the swim prompt,
        // shows the menu and puts the player back at z −540.
        Touch("obrock");
        Input.PressKey(KeyCode.Escape);
        Engine.Run(0.1f);
        Assert.Equal("menu", s.State);
        Assert.False(s.swimtut.activeSelf);
        Assert.True(RStatus.home && s.menu.activeSelf && !s.game.activeSelf && !s.goscreen.activeSelf);
        Assert.Equal(-540, s.player.transform.position.z);
    }

    [Fact]
    public void An_obstacle_ends_the_run_and_saves_the_coins_and_the_high_score()
    {
        Run();
        PlayerPrefs.SetInt("Total_Coin", 10);
        Engine.Run(1);
        RStatus.coinfinal = 3;
        Touch("obrock");
        Assert.Equal("game over", s.State);
        Assert.True(Hero.IsPlaying("dead B"));
        // The run's 3 coins are added to the stored 10.
        Assert.Equal(13, PlayerPrefs.GetInt("Total_Coin"));
        Assert.True(RStatus.scorefinal > 0);
        Assert.Equal(RStatus.scorefinal, PlayerPrefs.GetInt("High_Score"));
        Assert.Equal("" + RStatus.scorefinal, s.scoregameover.text);
        // A score above the stored high score replaces it and shows the new high score marker.
        Assert.True(s.newhs.activeSelf);
        Assert.False(s.status.herocollider.GetComponent<BoxCollider>().enabled);
    }

    [Fact]
    public void A_lower_score_keeps_the_high_score_and_hides_the_marker()
    {
        // An unreachable stored high score stays put and the marker stays hidden.
        PlayerPrefs.SetInt("High_Score", 100000);
        Run();
        Touch("obrock");
        Assert.Equal(100000, PlayerPrefs.GetInt("High_Score"));
        Assert.False(s.newhs.activeSelf);
    }

    [Fact]
    public void An_attacking_hero_kills_enemies_and_slows_time_then_the_shield_ignores_the_next()
    {
        Run();
        Hero.Play("runattack1");
        var lion = Touch("enemyLion");
        // Touched while attacking, the lion plays rDie, a kill is stored, blood appears, and time
        // slows to 0.1 with the shield on.
        Assert.True(lion.GetComponent<Animation>().IsPlaying("rDie"));
        Assert.Equal(1, PlayerPrefs.GetInt("kills"));
        Assert.NotEmpty(Named("blood(Clone)"));
        Assert.Equal(0.1f, Time.timeScale);
        Assert.True(RStatus.slowshield && RStatus.playing);

        Hero.Play("run");
        // While the shield lasts, a wolf touched without attacking does not end the run.
        Touch("enemyWolf");
        Assert.True(RStatus.playing);
        // After five seconds the shield and slow time are gone, so the next wolf ends the run.
        Engine.Run(5);
        Assert.False(RStatus.slowshield);
        Assert.Equal(1, Time.timeScale);
        Touch("enemyWolf");
        Assert.False(RStatus.playing);
    }

    [Fact]
    public void Still_animals_die_to_either_attack_and_flying_arrows_are_deflected_or_kill()
    {
        Run();
        Hero.Play("runattack2");
        var bear = Touch("still_bear");
        Assert.True(bear.GetComponent<Animation>().IsPlaying("Die"));
        Engine.Run(2);
        Hero.Play("runattack1");
        var arrow = Touch("flyArrow");
        // An arrow touched during runattack1 is expected to count as the second kill and survive
        // the next step.
        Assert.Equal(2, PlayerPrefs.GetInt("kills"));
        Engine.Step();
        Assert.False(arrow == null);
        Assert.True(RStatus.playing);

        Hero.Play("run");
        // An arrow touched while only running is destroyed and ends the run.
        arrow = Touch("flyArrow");
        Engine.Step();
        Assert.True(arrow == null);
        Assert.Equal("game over", s.State);
    }

    [Fact]
    public void A_still_animal_that_is_not_attacked_attacks_and_eats()
    {
        Run();
        var wolf = Touch("still_wolf");
        // A still wolf that is not attacked plays Attack, ends the run, and is eating about a
        // second later.
        Assert.True(wolf.GetComponent<Animation>().IsPlaying("Attack"));
        Assert.False(RStatus.playing);
        Engine.Run(1.1f);
        Assert.True(wolf.GetComponent<Animation>().IsPlaying("Eat"));
    }

    [Fact]
    public void While_reviving_hazards_are_ignored()
    {
        Run();
        RStatus.reviving = true;
        // During a revive, neither a rock nor a bear ends the run.
        Touch("obrock");
        Touch("enemyBear");
        Assert.True(RStatus.playing);
    }

    [Fact]
    public void Coins_and_gems_are_picked_up()
    {
        Run();
        var coin = Touch("coin");
        // The coin is removed a step after the touch.
        Engine.Step();
        Assert.True(coin == null);
        Assert.Equal("Coins :1", s.coingame.text);
        Touch("gem");
        // 20 from the first-play grant plus 1 for the gem.
        Assert.Equal(21, PlayerPrefs.GetInt("Gems"));
        Assert.Equal("21", s.gem.text);
        var cat = s.status.herocollider.GetComponent<RCollision>().cat;
        Assert.True(cat.IsPlaying("Meow"));
    }

    [Fact]
    public void The_exit_dives_the_impact_swims_and_the_water_end_runs_again()
    {
        Run();
        Touch("exit");
        Assert.False(RStatus.running);
        // The exit stops running, slows time to 0.1 and plays the outer dive animation.
        Assert.Equal(0.1f, Time.timeScale);
        Assert.True(s.outer.GetComponent<Animation>().IsPlaying("Routerdive"));
        Engine.Run(3);
        Assert.True(RStatus.diving);
        Assert.Equal(1, Time.timeScale);
        // After three seconds the dive is under way at normal speed near z 502.
        Assert.Equal(502, s.player.transform.position.z, 1);
        Touch("Impact0");
        // Impact0 slows time to 0.3 and starts swimdive. Impact switches from diving to swimming
        // with water sections on and shows the swim prompt for a few seconds.
        Assert.Equal(0.3f, Time.timeScale);
        Assert.True(Hero.IsPlaying("swimdive"));
        Touch("Impact");
        Assert.True(RStatus.swimming && RStatus.watermakeob && !RStatus.diving);
        Assert.True(s.swimtut.activeSelf);
        Engine.Run(4);
        Assert.False(s.swimtut.activeSelf);
        // Swimming holds the player at y −547.9; waterend lifts it to −548 and returns to ground
        // running with waterout.
        Assert.Equal(-547.9f, s.player.transform.position.y, 2);
        Touch("waterend");
        Assert.Equal(-548, s.player.transform.position.y);
        Assert.True(RStatus.running && RStatus.groundrunning && !RStatus.swimming);
        Assert.True(Hero.IsPlaying("waterout"));
    }

    [Fact]
    public void The_stage_markers_set_their_flags()
    {
        Run();
        Touch("sideON");
        Touch("makeob1");
        // Each marker sets or clears its flag on contact. beforedive also turns off fog, and vally
        // sets the camera's far plane to 400.
        Assert.True(RStatus.makesides && RStatus.makeob);
        Touch("beforedive");
        Assert.False(RStatus.makeob || RStatus.makesides || RenderSettings.fog);
        Touch("diveaccel1");
        Assert.True(RStatus.diveaccel && s.tilttut.activeSelf);
        Touch("divemakeob");
        Assert.True(RStatus.divemakeob);
        Touch("diveexit");
        Assert.False(RStatus.divemakeob);
        Touch("bottommakeob");
        Assert.True(RStatus.groundmakeob && RStatus.running);
        Touch("over");
        Assert.False(RStatus.groundmakeob);
        Touch("vally");
        Assert.Equal(400, s.status.mycam.farClipPlane);
        RStatus.watermakeob = true;
        Touch("waterexit");
        Assert.False(RStatus.watermakeob);
        // z is read before the touch because the new terrain is placed 50 ahead of it, at x −500
        // and y −550.
        var z = s.status.herocollider.position.z;
        Touch("newterrain");
        var terrain = Named("terrain(Clone)").Single();
        Assert.Equal(new Vector3(-500, -550, z + 50).ToString(), terrain.transform.position.ToString());
    }

    [Fact]
    public void Movewind_follows_the_player_down_until_the_first_impact()
    {
        Run();
        var wind = Touch("wind", step: false).AddComponent<movewind>();
        wind.GetComponent<BoxCollider>().isTrigger = true;
        wind.player = s.player.transform;
        wind.child = Obj("gust", active: false);
        Engine.Step();
        // Touching the hero shows the wind's gust child.
        Assert.True(wind.child.activeSelf);
        s.player.transform.position += new Vector3(0, -10, 0);
        Engine.Step();
        // The wind then follows the player's y as it descends.
        Assert.Equal(s.player.transform.position.y, wind.transform.position.y);
        Touch("Impact0");
        // The first impact puts the wind back to y 0 and hides the gust.
        Assert.Equal(0, wind.transform.position.y);
        Assert.False(wind.child.activeSelf);
    }

    [Fact]
    public void Tilting_during_the_dive_steers_within_the_lanes_and_yaw_limits()
    {
        Run();
        RStatus.diveaccel = true;
        RStatus.running = false;
        s.outer.transform.eulerAngles = new Vector3(0, 180, 0);
        var z = s.player.transform.position.z;
        // Full right tilt reaches the 1.5 lane and turns outer from 180 to 186. Full left tilt
        // reaches −1.5 and 174. z is checked unchanged, since running is off.
        Input.acceleration = new Vector3(1, 0, 0);
        Engine.Run(0.1f);
        Assert.InRange(s.player.transform.position.x, 0.5f, 1.5f);
        Engine.Run(1);
        Assert.Equal(1.5f, s.player.transform.position.x);
        Assert.Equal(186, s.outer.transform.eulerAngles.y, 1);
        Assert.Equal(z, s.player.transform.position.z, 0);
        Input.acceleration = new Vector3(-1, 0, 0);
        Engine.Run(1);
        Assert.Equal(-1.5f, s.player.transform.position.x);
        Assert.Equal(174, s.outer.transform.eulerAngles.y, 1);
    }

    [Fact]
    public void A_paid_revive_costs_doubling_gems_and_the_grace_timeline_follows()
    {
        Run();
        Touch("coin");
        Touch("coin");
        Touch("obrock");
        // Two coins are saved when the rock ends the run.
        Assert.Equal(2, PlayerPrefs.GetInt("Total_Coin"));
        s.status.revive();
        // The first revive costs 1 of the 20 granted gems, and the next cost shown is 2.
        Assert.Equal(19, PlayerPrefs.GetInt("Gems"));
        Assert.Equal("2", s.status.gemgoneeded.text);
        Assert.Equal("playing", s.State);
        // Reviving shows the revive killer, turns obstacles off and attaches an aura to the
        // player.
        Assert.True(RStatus.reviving && s.killerrevive.activeSelf && !RStatus.ob);
        Assert.Same(s.player.transform, Named("aura(Clone)").Single().transform.parent);
        // Expected grace timeline: the collider is back on by 0.6 seconds, the killer is gone and
        // obstacles are on by 1.6, and reviving ends by 3.7.
        Engine.Run(0.6f);
        Assert.True(s.status.herocollider.GetComponent<BoxCollider>().enabled);
        Engine.Run(1);
        Assert.False(s.killerrevive.activeSelf);
        Assert.True(RStatus.ob);
        Engine.Run(2.1f);
        Assert.False(RStatus.reviving);

        Touch("coin");
        Touch("obrock");
        // The coin total after the second run includes the two earlier coins.
        Assert.True(RStatus.coinfinal >= 3);
        Assert.Equal(RStatus.coinfinal, PlayerPrefs.GetInt("Total_Coin"));
        Assert.Equal("" + RStatus.coinfinal, s.coingameover.text);
        s.status.revive();
        // The second revive costs 2 (19 becomes 17), and the cost then doubles to 4.
        Assert.Equal(17, PlayerPrefs.GetInt("Gems"));
        Assert.Equal(4, RStatus.gemstorevive);
    }

    [Fact]
    public void Without_enough_gems_a_revive_fails_and_a_free_revive_costs_nothing()
    {
        // With Play_Count already 1 there is no gem grant, so a paid revive cannot be afforded.
        PlayerPrefs.SetInt("Play_Count", 1);
        Run();
        Touch("obrock");
        s.status.revive();
        Assert.Equal("game over", s.State);
        // The failed revive plays snorevive and the run stays over.
        Assert.Same(s.status.snorevive, s.status.caudio.played.Last());
        s.status.revivefree();
        Assert.Equal("playing", s.State);
        Assert.True(StatesCS.videorevived);
        // The free revive resumes play, marks a video revive and leaves the gem cost at 1.
        Assert.Equal(1, RStatus.gemstorevive);
        Assert.Same(s.status.srevive, s.status.caudio.played.Last());
    }
}
