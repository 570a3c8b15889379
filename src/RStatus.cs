/*
 * Runs a single game run. It owns the static flags and speeds that other scripts read, moves this
 * object each frame while playing, and turns its z position into the score. Start sets up the home
 * menu, the hero and the tutorial choice from saved prefs. StartGame resets the run through
 * initialize and switches to the game camera and UI. gohome, triggered through backhomeswitch,
 * tears the run down and restores the menu. revive and revivefree resume from the game-over screen
 * and start killeroff, which restores collision and obstacles in stages.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
[System.Serializable]
public class RStatus : MonoBehaviour
{
    public Transform startpos;

    public Text scoremenu;
    public Text coinmenu;
    public Text scoregame;
    public Text coingame;
    public TextMesh gemmenu;
    public TextMesh gem;
    public Text gemgototal;
    public Text gemgoneeded;
    public GameObject newhs;

    /// <summary>
    /// Whole-unit z position of this object, refreshed each frame while playing; rawscore and
    /// scorefinal are derived from it in Update.
    /// </summary>
    public int score;
    public int rawscore;

    /// <summary>
    /// Either 0 or 1, chosen by choosehero from the saved hero index, and added to powermultiplier
    /// to scale the score.
    /// </summary>
    public int charactermultiplier;
    /// <summary>
    /// Set from the Multiplier pref by initialize and again at the end of Start; being static,
    /// every script reads the same value.
    /// </summary>
    [System.NonSerialized]
    public static int powermultiplier;

    /// <summary>
    /// Gem cost of the next paid revive: initialize resets it to 1 and each paid revive doubles it,
    /// so it runs 1, 2, 4 within one run.
    /// </summary>
    [System.NonSerialized]
    public  static int gemstorevive;
    [System.NonSerialized]
    public static int scorefinal;
    [System.NonSerialized]
    public static int coinfinal;
    [System.NonSerialized]
    public static int coinsaved;
    [System.NonSerialized]
    public static int gemfinal;
    /// <summary>
    /// Gates scoring and movement in Update and touch handling in Rgesturedetection; revive and
    /// revivefree set it back to true.
    /// </summary>
    [System.NonSerialized]
    public static bool playing;
    /// <summary>
    /// Update picks the movement from running, diving and swimming, testing running first, so
    /// running wins if more than one is set.
    /// </summary>
    [System.NonSerialized]
    public  static bool diving;
    [System.NonSerialized]
    public  static bool swimming;
    [System.NonSerialized]
    public static bool running;
    [System.NonSerialized]
    public static bool groundrunning;
    [System.NonSerialized]
    public static bool ob;
    [System.NonSerialized]
    public static bool makeob;
    [System.NonSerialized]
    public static bool groundmakeob;
    [System.NonSerialized]
    public static bool divemakeob;
    [System.NonSerialized]
    public static bool watermakeob;
    [System.NonSerialized]
    public static bool archerer;
    [System.NonSerialized]
    public static bool reviving;
    [System.NonSerialized]
    public static bool diveaccel;
    [System.NonSerialized]
    public static bool home;
    /// <summary>
    /// When true, Update calls gohome on the next frame, and gohome clears it so the reset happens
    /// once.
    /// </summary>
    [System.NonSerialized]
    public static bool backhomeswitch;
    [System.NonSerialized]
    public static int trophies;
    [System.NonSerialized]
    public static bool trophyon;
    [System.NonSerialized]
    public static bool slowmotionattack;
    [System.NonSerialized]
   public static bool slowshield;
    [System.NonSerialized]
    public static bool makesides;
   [System.NonSerialized]
    public static bool showtutorial;
    /// <summary>
    /// While a standby flag is set, the gesture script accepts only the matching swipe; the
    /// matching handler clears it and restores timeScale to 1.
    /// </summary>
    [System.NonSerialized]
    public static bool  swipeupstandby;
    [System.NonSerialized]
    public static bool swipedownstandby;
    [System.NonSerialized]
    public static bool swipesidestandby;
    [System.NonSerialized]
    public static bool tutorialstandby;

   /// <summary>
   /// Forward speed in units per second while running; initialize sets both speed and speedbackup
   /// to 7.
   /// </summary>
   [System.NonSerialized]
    public static float speed;
    [System.NonSerialized]
    public static float arrowspeed;
    [System.NonSerialized]
    public static float speedbackup;
    [System.NonSerialized]
    public static float groundgap;
    /// <summary>
    /// Downward speed while diving (28); swimspeed is the forward speed while swimming (9); both
    /// are set in Start.
    /// </summary>
    [System.NonSerialized]
    public static int divespeed;
  [System.NonSerialized]
    public static float swimspeed;
   public GameObject hero;
    public Transform herocollider;
    public  Transform outer;
    public Transform outersample;
    public GameObject killer;
    public GameObject killerrevive;

    public Transform startcam;
    public Transform gamecam;
    public Transform gamecamSample;
    public Camera mycam;

    [System.NonSerialized]
    public static int obstacleno;

    public Animation cheroanimation;
    public GameObject goscreen;
    public GameObject menu;
    public GameObject game;

    public GameObject countertut;
    public GameObject attacktut;
    public GameObject jumptut;
    public GameObject movetut;
    public GameObject tilttut;
    public GameObject swimtut;
    public GameObject divecam1;
    public GameObject startermakeob;
    public GameObject tutorialob;
    public GameObject tutorialcollider;

    public  Transform gameSpeaker;
    public Transform  bSpeaker;
    public Transform waterfall;
    public Transform wind;
    public Transform splash;
    public Transform leaves;

    public Text multpliermenu;
    /// <summary>
    /// Indexed by the current_hero pref in choosehero.
    /// </summary>
    public GameObject[] heroes;
    public Transform heroesstation;
    public AudioClip srevive;
    public AudioClip snorevive;
    public AudioSource caudio;
    public Transform aura;
    public Transform myaura;
    public GameObject rewardlife;
    public GameObject rewardvideo;
    /// <summary>
    /// Hides both revive reward objects; gohome calls it when leaving a run.
    /// </summary>
    public virtual void resetrevivebuttons()
    {
        rewardlife.active = false;
        rewardvideo.active = false;
    }
    /// <summary>
    /// Resets per-run values and refreshes the gem and multiplier labels; Start and every StartGame
    /// call it, so gemstorevive and coins restart with each run.
    /// </summary>
    public virtual void initialize()
    {
        speedbackup = 7;
        speed = speedbackup;
        arrowspeed = 27;
        trophies = 0;
        score = 0;
        scorefinal = 0;
        // Stored Multiplier plus one, so a missing pref gives a multiplier of 1.
        powermultiplier = PlayerPrefs.GetInt("Multiplier",0)+1;
        gemstorevive = 1;
        coinfinal = 0;
        coinsaved = 0;
        groundgap = 16;
        coingame.text = "Coins : 0";
        gem.text = PlayerPrefs.GetInt("Gems", 0) + "";
        gemgototal.text = PlayerPrefs.GetInt("Gems", 0) + "";
        gemgoneeded.text = gemstorevive + "";
        // Shows the combined multiplier, e.g. hero 1 (charactermultiplier 1) with no saved
        // Multiplier shows "x 2".
        multpliermenu.text = "x " + (charactermultiplier + powermultiplier);
        // Re-reads the child named hero under outer so later lookups use that object.
        calibratehero();
    }
    /// <summary>
    /// Parks the previous hero under heroesstation, then activates the hero whose index is saved in
    /// current_hero, parents it to outer at its origin and refreshes the cached hero references.
    /// </summary>
    public virtual void choosehero(int no)
    {
        if (hero != null)
        hero.transform.parent = heroesstation;
       
        Debug.Log(PlayerPrefs.GetInt("current_hero", 0)+"");
        hero = heroes[PlayerPrefs.GetInt("current_hero", 0)];
        // Only hero index 1 adds a point to the score multiplier.
        if (PlayerPrefs.GetInt("current_hero", 0) == 1)
            charactermultiplier = 1;
        else
            charactermultiplier = 0;
        multpliermenu.text = "x "+ (charactermultiplier + powermultiplier);
        hero.SetActive(true);
        hero.transform.parent = outer;
        hero.transform.localPosition = new Vector3(0, 0, 0);
        calibratehero();
    }
    /// <summary>
    /// Finds the child named hero under outer, its Bip01/Bip01 Pelvis transform used as
    /// herocollider, and its Animation; a missing hero child makes the gameObject access throw.
    /// </summary>
    public virtual void calibratehero()
    {
        hero = outer.Find("hero").gameObject;
        herocollider = hero.transform.Find("Bip01").Find("Bip01 Pelvis");
        cheroanimation = hero.GetComponent(typeof(Animation)) as Animation;
    }
    /// <summary>
    /// On the first launch (Play_Count 0) raises the gem balance to at least 20, then counts this
    /// launch; e.g. 5 saved gems become 20, while 30 stay 30.
    /// </summary>
    public virtual void setgem()
    {
        if (PlayerPrefs.GetInt("Play_Count", 0) == 0 && PlayerPrefs.GetInt("Gems", 0) < 20)
            PlayerPrefs.SetInt("Gems", 20);
        PlayerPrefs.SetInt("Play_Count", PlayerPrefs.GetInt("Play_Count", 0) + 1);
    }
    /// <summary>
    /// Puts the game in its home state; setgem runs before initialize so the gem labels already
    /// show the first-launch top-up.
    /// </summary>
    public virtual void Start()
    {
        setgem();
        charactermultiplier = 0;
        caudio = gameObject.GetComponent(typeof(AudioSource)) as AudioSource;
        scorefinal = 0;
        score = 0;
        menu.SetActive(true);
        choosehero(Random.Range(0,2));
        // Places this object at the start point, the origin from which Update later derives the
        // score.
        transform.position = startpos.position;
        Time.timeScale = 1;
        Screen.orientation = ScreenOrientation.Portrait;
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        startswitchcam();
        initialize();
        makeob = false;
        home = true;
        StatesCS.home = true;
        playing=false;
        ob = true;
        divespeed = 28;
        swimspeed = 9;
        // Pref values 0 and 1 mean the tutorial is still owed; tutorialover in Rgesturedetection
        // stores 2, which skips it on later launches.
        if(PlayerPrefs.GetInt("tutorial", 0)==0 || PlayerPrefs.GetInt("tutorial", 0) == 1)
        {
            PlayerPrefs.SetInt("tutorial", 1);
            showtutorial = true;
        }
        else
            showtutorial = false;

        calibratehero();
        updatescore();
        // Reads the Multiplier pref directly, defaulting to 1; StartGame calls initialize again,
        // which adds one before a run is scored.
        powermultiplier=PlayerPrefs.GetInt("Multiplier", 1);
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
    }
   /// <summary>
   /// Begins a run: resets values, swaps the menu and speaker for the game UI, enables the hero
   /// collider, starts the run animation and switches to the game camera.
   /// </summary>
   public virtual void StartGame()
    {
        StatesCS.videorevived = false;
        initialize();
        gameSpeaker.gameObject.active = true;
        bSpeaker.gameObject.active = false;
        menu.active = false;
        game.active = true;
        killer.active = false;
        killerrevive.active = false;
        playing = true;
        home = false;
        StatesCS.home = false;
        ((Collider)herocollider.GetComponent(typeof(Collider))).enabled = true;
        running = true;
        groundrunning = false;
        startrun();
        runswitchcam();
        // Tutorial runs replace startermakeob with the tutorial obstacles and collider and arm
        // every tutorialon step flag with the counter at 0.
        if (showtutorial)
        {
            startermakeob.active = false;
            tutorialob.active = true;
            tutorialcollider.active = true;
            tutorialon.attackt = true;
            tutorialon.countert = true;
            tutorialon.jumpt = true;
            tutorialon.movet = true;
            tutorialon.counter = 0;
        }
        else
        {
            tutorialob.active = false;
            tutorialcollider.active = false;
            startermakeob.active = true;
        }
        reviving=false;
    }
   /// <summary>
   /// Copies the saved high score, gems and total coins into the menu labels; gohome and Start call
   /// it so the menu shows current totals.
   /// </summary>
   public virtual void updatescore()
    {
        scoremenu.text = PlayerPrefs.GetInt("High_Score",0)+"";
        gemmenu.text = PlayerPrefs.GetInt("Gems", 0) + "";
        coinmenu.text = PlayerPrefs.GetInt("Total_Coin",0)+"";
    }
    public virtual void Update()
    {
        if (playing)
        {
            // Score grows with distance travelled: at z = -500, score is -500, rawscore is (-500 +
            // 540) * 4 = 160, and with multipliers 1 and 0 scorefinal is 160; at z = -540 it is 0.
            score = (int)transform.position.z;
            rawscore=(score + 540)*4;
            scorefinal = (powermultiplier + charactermultiplier) * rawscore;
            scoregame.text = "Score :" + scorefinal;

            // Only one movement applies per frame, in the order running, diving, swimming; diving
            // moves down at divespeed instead of forward.
            if (playing && running) transform.Translate(Vector3.forward * Time.deltaTime * speed);
            else if (playing && diving) transform.Translate(Vector3.down * Time.deltaTime * divespeed);
            else if (playing && swimming) transform.Translate(Vector3.forward * Time.deltaTime * swimspeed);
        }

        // Checked even when not playing, so a request to go home is honoured from any state.
        if (backhomeswitch) gohome();

    }
    /// <summary>
    /// Ends the current run and restores the menu: clears the movement, obstacle-spawn and
    /// slow-motion flags, resets the cameras and the hero pose, sets timeScale back to 1 and
    /// refreshes the menu totals.
    /// </summary>
    public virtual void gohome()
    {
        resetrevivebuttons();
        newhs.SetActive(false);
        turnofftutorials();
        gameSpeaker.gameObject.active = false;
        bSpeaker.gameObject.active = true;
        menu.active = true;
        game.active = false;
        RenderSettings.fog = true;
        killer.active = true;
        killerrevive.active = false;
        backhomeswitch = false;
        backcamreset();
        startswitchcam();
        home = true;
        StatesCS.home = true;
        playing= false;
        diving = false;
        swimming = false;
        running = false;
        groundrunning = false;
        archerer = false;
        returnhome();
        makeob = false;
        groundmakeob=false;
        divemakeob = false;
        watermakeob = false;
        slowmotionattack = false;
        Time.timeScale = 1;
        accelerometer.first = false;
        goscreen.gameObject.active = false;
        updatescore();
    }
   public virtual void startrun() { cheroanimation.Play("run"); }
     /// <summary>
     /// Shows the start camera and sets mycam's far clip plane to 60; runswitchcam swaps back to
     /// the game camera without changing the far clip plane.
     /// </summary>
     public virtual void startswitchcam()
    {
        startcam.gameObject.active = true;
        mycam.farClipPlane = 60;
        gamecam.gameObject.active = false;
    }
    public virtual void runswitchcam()
    {
        startcam.gameObject.active = false;
        gamecam.gameObject.active = true;
    }
    /// <summary>
    /// Puts this object back at startpos with the hero idle, stops the camera and outer animations,
    /// zeroes outer's local offset and copies its rotation from outersample.
    /// </summary>
    public virtual void returnhome()
    {
        divecam1.active = false;
        startswitchcam();
        ((Animation)gamecam.GetComponent(typeof(Animation))).Stop();
        cheroanimation.Play("idle B");
        diveaccel = false;
        transform.position = startpos.position;
        ((Animation)outer.GetComponent(typeof(Animation))).Stop();
        outer.localPosition = new Vector3(0, 0, 0);
        outer.localRotation = outersample.localRotation;
        waterfall.gameObject.active = false;
        leaves.gameObject.active = false;
        // Splash and wind are detached and moved to the world origin before being hidden, so they
        // stop following the hero.
        splash.parent = null;
        splash.transform.position = new Vector3(0, 0, 0);
        splash.gameObject.active = false;
        wind.parent = null;
        wind.transform.position = new Vector3(0, 0, 0);
        wind.gameObject.active = false;
    }
    /// <summary>
    /// Copies the game camera's local pose from gamecamSample, undoing offsets left by the run.
    /// </summary>
    public virtual void backcamreset()
    {
        gamecam.localPosition = gamecamSample.localPosition;
        gamecam.localRotation = gamecamSample.localRotation;
    }
  /// <summary>
  /// Hides every tutorial prompt and clears the four standby flags, so the gesture script accepts
  /// every swipe again.
  /// </summary>
  public virtual void turnofftutorials()
    {
        countertut.active = false;
        attacktut.active = false;
        jumptut.active = false;
        movetut.active = false;
        tilttut.active = false;
        swimtut.active = false;
        swipeupstandby = false;
        swipedownstandby = false;
        swipesidestandby = false;
        tutorialstandby = false;

    }
    /// <summary>
    /// Paid revive: if the saved gems cover gemstorevive, spends them, doubles the next cost and
    /// resumes play with the animation that matches the current movement flag; otherwise it only
    /// plays the failure sound. E.g. 3 gems at cost 1 leave 2 gems and cost 2, and a second revive
    /// leaves 0 and cost 4.
    /// </summary>
    public virtual void revive()
    {
         Debug.Log("revive");
        if (PlayerPrefs.GetInt("Gems", 0) >= gemstorevive)
        {
            PlayerPrefs.SetInt("Gems", PlayerPrefs.GetInt("Gems", 0) - gemstorevive);
            gem.text =  ""+ PlayerPrefs.GetInt("Gems",0);
            gemmenu.text = "" + PlayerPrefs.GetInt("Gems", 0);
            gemstorevive *= 2;
            goscreen.active = false;
            playing = true;
            if (running || groundrunning)
                cheroanimation.Play("run");
            else if (swimming)
                cheroanimation.Play("swim");
           else if (diving)
                cheroanimation.Play("fly");
            gemgototal.text = PlayerPrefs.GetInt("Gems", 0) + "";
            gemgoneeded.text = gemstorevive+"";
            game.active = true;
            killerrevive.active = true;
            // Obstacle creation stays off until killeroff sets ob back to true.
            ob = false;
            StartCoroutine(killeroff());
            caudio.clip = srevive;
            caudio.Play();
            // Attaches a new aura 0.8 units above this object so it moves with it.
            myaura =Instantiate(aura, new Vector3(0, 0, 0), Quaternion.identity);
            myaura.gameObject.SetActive(true);
            myaura.parent=transform;
            myaura.localPosition=new Vector3(0,0.8f,0);
            // Stays true until killeroff finishes, about 3.5 s later.
            reviving = true;
        }
        else
        {
            caudio.clip = snorevive;
            caudio.Play();
        }
           }

    /// <summary>
    /// Same resume steps as revive but without spending gems or raising the cost; it hides
    /// rewardlife and sets StatesCS.videorevived, which StartGame clears for the next run.
    /// </summary>
    public virtual void revivefree()
    {
         Debug.Log("revivefree");
        goscreen.active = false;
            playing = true;
        if (running || groundrunning)
            cheroanimation.Play("run");
        else if (swimming)
            cheroanimation.Play("swim");
        else if (diving)
            cheroanimation.Play("fly");
        game.active = true;
            killerrevive.active = true;
            ob = false;
            StartCoroutine(killeroff());
            caudio.clip = srevive;
            caudio.Play();
            myaura = Instantiate(aura, new Vector3(0, 0, 0), Quaternion.identity);
            myaura.gameObject.SetActive(true);
            myaura.parent = transform;
            myaura.localPosition = new Vector3(0, 0.8f, 0);
            reviving = true;
            rewardlife.SetActive(false);
        StatesCS.videorevived = true;

    }

    /// <summary>
    /// Staged recovery after a revive: at 0.5 s the hero collider is enabled, at 1.5 s killerrevive
    /// is hidden, obstacleno is reset to 0 and obstacles are enabled again, and at 3.5 s reviving
    /// ends.
    /// </summary>
    public virtual IEnumerator killeroff()
    {

        yield return new WaitForSeconds(0.5f);
        ((Collider)herocollider.GetComponent(typeof(Collider))).enabled = true;
        yield return new WaitForSeconds(1f);
        killerrevive.active = false;
        obstacleno = 0;
        ob = true;
        yield return new WaitForSeconds(2f);
        reviving = false;
    }
    public virtual void Main() { }
}
