/*
 * Runs a scripted cutscene at half game speed. Each camera change is made 0.2 seconds after a
 * screen blink starts, character animations are cross-faded on a timer, and a side coroutine
 * spawns effect copies during the attack. All waits use scaled time, so each one lasts twice as
 * long in real time. At the end the villain object is switched on and this object is switched off.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class g10cut : MonoBehaviour
{
    public Animation cam;
    public Animation cam1;
    public Animation cam11;
    public GameObject cam2;
    public GameObject cam3;
    public Animation screen;

    public Animation heroanim;

    public GameObject achilles;
    public GameObject sittingdude;
    public Animation sittingdudeanim;
    public Animation walkingdudeanim;
    public GameObject villan;
    public GameObject cut2;

    public int timebomb;

    public GameObject hellfire;
    public GameObject samplehf;
    public GameObject crack;
    public GameObject cracksample;
    public GameObject aimsample;
    public GameObject aim;

    public virtual IEnumerator Start()
    {

        timebomb = 2;
        Time.timeScale = 0.5f;
        cam.Play("g10cut1");
        yield return new WaitForSeconds(2f);


        screen.Play("blink");
        yield return new WaitForSeconds(0.2f);
        cam.gameObject.active = false;
        cam1.gameObject.active = true;
        yield return new WaitForSeconds(2f);
        screen.Play("blink");
        yield return new WaitForSeconds(0.2f);
        cam1.gameObject.active = false;
        cam11.gameObject.active = true;
        yield return new WaitForSeconds(1.5f);

        screen.Play("blink");
        yield return new WaitForSeconds(0.2f);
        cam11.gameObject.active = false;
        sittingdude.active = false;
        cut2.active = true;
        yield return new WaitForSeconds(3f);
        walkingdudeanim.CrossFade("drawskyte");
        walkingdudeanim.PlayQueued("idle");

        yield return new WaitForSeconds(1.5f);

        walkingdudeanim["attacksa1"].speed = 1.0f;
        walkingdudeanim.CrossFade("attacksa1");

        walkingdudeanim.CrossFadeQueued("idle03");

        // Runs alongside this sequence: its 2-second wait ends before the 2.5-second wait below,
        // so the effects appear about half a second before the next blink.
        StartCoroutine_Auto(superattack());
        yield return new WaitForSeconds(2.5f);

        screen.Play("blink");
        yield return new WaitForSeconds(0.2f);
        cam3.active = false;
        cam2.active = true;

        yield return new WaitForSeconds(3f);

        cut2.active = false;
        screen.Play("blink");
        yield return new WaitForSeconds(0.2f);



        cut2.active = false;

        startgame();
    }

    public virtual void startgame()
    {
        villan.active = true;
        // Switching off this object also ends the coroutines running on it; superattack has
        // already finished by this point.
        this.gameObject.active = false;
    }

    public virtual IEnumerator superattack()
    {
        yield return new WaitForSeconds(timebomb);
        Debug.Log("hellfire");
        hellfire = Instantiate(samplehf, walkingdudeanim.transform.position, Quaternion.identity);
        // A clone keeps its template's active state, so each clone is switched on explicitly; the
        // aim mark is placed at achilles, the other effects at the walker.
        hellfire.active = true;
        crack = Instantiate(cracksample, walkingdudeanim.transform.position, Quaternion.identity);
        crack.active = true;
        aim = Instantiate(aimsample, achilles.transform.position, Quaternion.identity);
        aim.active = true;


    }
}
