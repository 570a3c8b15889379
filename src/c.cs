/*
 * Plays a timed victory cutscene as a coroutine. It first hides the HUD, help and health objects.
 * At 0.5 s it plays a slowed attack for achilles, which queues back to "ready". At 2.2 s it plays
 * a slowed hit for ares and starts the camera move. At 3.2 s ares kneels, and at 6.2 s the
 * game-over and victory objects are shown and time scale is restored.
 */
using System.Collections;
using UnityEngine;

public class c : MonoBehaviour {
    public Animation achilles;
    public Animation ares;
    public Animation camanim;
    public GameObject gameover;
    public GameObject gamebuttons;
    public GameObject victory;
    public GameObject gamestuffs;
    public GameObject infernobar;
    public GameObject villanjy;
    public GameObject normaljy;
    public GameObject help;
    public GameObject villanhealth;
    public IEnumerator Start() {
        gamebuttons.active = false;
        gamestuffs.active = false;
        infernobar.active = false;
        villanjy.active = false;
        normaljy.active = false;
        help.active = false;
        villanhealth.active = false;
        yield return new WaitForSeconds(0.5f);
        achilles["attack 3"].speed=0.2f;
        achilles.CrossFade("attack 3");
        // The queued "ready" clip starts only after the crossfaded attack finishes, so the
        // character does not freeze on the attack's last frame.
        achilles.CrossFadeQueued("ready");
        yield return new WaitForSeconds(1.7f);
        ares["hit"].speed=0.2f;
        ares.CrossFade("hit");
        camanim.Play("camsalvation");
        yield return new WaitForSeconds(1);
        ares["kneel"].speed=0.5f;
        ares.CrossFade("kneel");
        // WaitForSeconds counts scaled time, so the slowed clip speeds do not change these delays.
        yield return new WaitForSeconds(3);
        gameover.active=true;
        victory.active=true;
        Time.timeScale=1;
    }
}
