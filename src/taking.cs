/*
 * Slows time to 0.6 and moves this object forward one unit per scaled second. After 5 seconds it
 * blinks the screen, hides itself and activates invasion.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class taking : MonoBehaviour
{
    public Animation screen;
    public GameObject invasion;

    public virtual IEnumerator Start ()
    {
        Time.timeScale =0.6f;
        yield return new WaitForSeconds(5f);
        screen.Play("blink");
        yield return new WaitForSeconds(0.1f);
        gameObject.active =false;
        invasion.active =true;
    }

    public virtual void Update ()
    {
        transform.Translate(Vector3.forward*Time.deltaTime);
    }

    public virtual void  Main ()
    {
    }
}
