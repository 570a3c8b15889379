/*
 * Plays a scripted death cutscene as one coroutine. It slows time, chains attack clips,
 * cross-fades into a hit and then a death clip, dims the screen and removes the troll. It then
 * runs two camera clips, blinks the screen, turns off its parent object and turns on the princess
 * scene.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class s11achilles : MonoBehaviour
{
    public Transform  screen;
    public Transform  cam;
    public GameObject  troll;
    public GameObject  princessscene;
    public Animation  canimation;
    public Animation  camanimation;
    public Animation  screenanimation;

    public virtual IEnumerator Start ()
    {
        // WaitForSeconds follows scaled time, so at 0.6 each wait lasts longer in real time: 2.2
        // becomes about 3.67 real seconds. Nothing in this file sets the scale back afterwards.
        Time.timeScale = 0.6f;
        canimation["attack 5"].speed = 0.6f;
        canimation.Play("attack 5");
        canimation.CrossFadeQueued("attack 1");
        canimation.CrossFadeQueued("attack 3");
        canimation.CrossFadeQueued("stand");
        yield return new WaitForSeconds(2.2f);
        canimation.Stop();
        canimation["dead B"].speed = 0.7f;
        canimation.CrossFade("hit 1", 0.5f);
        yield return new WaitForSeconds(0.7f);
        // The speed in effect when "dead B" plays is this 0.6, because it is set after the 0.7
        // above and before the cross-fade.
        canimation["dead B"].speed = 0.6f;
        canimation.CrossFade("dead B", 1f);
        yield return new WaitForSeconds(0.8f);
        screen.gameObject.active = true;
        screenanimation.Play("s1screendim");
        yield return new WaitForSeconds(1);
        GameObject.Destroy(troll);
        camanimation.Play("s11achilles1");
        camanimation.PlayQueued("s11achillescloseup");
        yield return new WaitForSeconds(3.5f);
        screenanimation.Play("blink");
        yield return new WaitForSeconds(0.2f);
        transform.parent.gameObject.active = false;
        princessscene.active = true;
    }

    public virtual void  Main ()
    {
    }
}
