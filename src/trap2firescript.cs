/*
 * Runs a fire sequence twice, the second run starting 6 seconds after the first. Each run turns s1
 * to s4 on one second apart with a swoosh. A separate coroutine turns each one off gap seconds
 * after it came on.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class trap2firescript : MonoBehaviour
{
    public Transform s1;
    public Transform s2;
    public Transform s3;
    public Transform s4;
    public float  trap2spikespeed;
    public float  gap;
    public AudioClip  swoosh;
    public AudioSource caudio;

    public virtual IEnumerator Start ()
    {
        caudio = (AudioSource) GetComponent(typeof(AudioSource));
        // Both timings are fixed here, overriding inspector values. Because gap (1.5) exceeds the
        // spacing (1), neighbouring fires overlap for 0.5 s.
        gap =1.5f;
        trap2spikespeed =1;
        StartCoroutine_Auto(dostuffs());
        yield return new WaitForSeconds(trap2spikespeed*6);
        StartCoroutine_Auto(dostuffs());
    }

    public virtual IEnumerator dostuffs ()
    {
        s1.gameObject.active =true;
        Debug.Log("Fire1");
        caudio.PlayOneShot(swoosh);
        // Timeline per run: s1 is on from 0 to 1.5 s, s2 from 1 to 2.5 s, s3 from 2 to 3.5 s and
        // s4 from 3 to 4.5 s. All four are off before the second run begins at 6 s.
        StartCoroutine_Auto(gapandoff(s1));
        yield return new WaitForSeconds(trap2spikespeed);
        //fire2
        s2.gameObject.active =true;
        StartCoroutine_Auto(gapandoff(s2));
        caudio.PlayOneShot(swoosh);
        yield return new WaitForSeconds(trap2spikespeed);
        //fire3
        s3.gameObject.active =true;
        StartCoroutine_Auto(gapandoff(s3));
        caudio.PlayOneShot(swoosh);
        yield return new WaitForSeconds(trap2spikespeed);
        //fire4
        s4.gameObject.active =true;
        StartCoroutine_Auto(gapandoff(s4));
        caudio.PlayOneShot(swoosh);
        Debug.Log(trap2spikespeed);
    }

    public virtual IEnumerator gapandoff ( Transform  f  )
    {
        // Each call waits independently, so the four turn-offs follow their own turn-ons rather
        // than one another.
        yield return new WaitForSeconds(gap);
        f.gameObject.active =false;
    }

    public virtual void  Main ()
    {
    }
}
