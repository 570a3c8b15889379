/*
 * Moves this object toward the position achilles had at Start, turns on hellfire after 3 seconds
 * and destroys itself half a second later.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class skythe : MonoBehaviour
{
    public Transform achilles;
    public GameObject hellfire;
    public Vector3 target;
    public int  timebomb;

    public virtual IEnumerator Start ()
    {
        // The target is captured once, so later movement of achilles does not change where this
        // object goes.
        target = this.achilles.position;
        timebomb = 3;
        yield return new WaitForSeconds(timebomb);
        this.hellfire.active=true;
        yield return new WaitForSeconds(0.5f);
        GameObject.Destroy(gameObject);
    }

    public virtual void Update ()
    {
        // Each frame starts another MoveObject from the current position to the target over
        // timebomb seconds.
        StartCoroutine_Auto(MoveObject (transform, transform.position, target, timebomb));
    }

    public virtual IEnumerator MoveObject ( Transform  thisTransform , Vector3  startPos , Vector3  endPos , float  time  )
    {
        float i = 0;
        // i grows by deltaTime/time per frame, and Vector3.Lerp clamps it, so the last step lands
        // exactly on endPos even if i overshoots 1.
        float  rate = 1/time;
        while(i < 1) {
            {
                i += Time.deltaTime * rate;
                thisTransform.position = Vector3.Lerp(startPos, endPos, i);
            }
            yield return null;
        }
    }

    public virtual void  Main ()
    {
    }
}
