/*
 * Turns its own object off 2 seconds after it starts. Active does the same when run as a
 * coroutine.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class trap2fire : MonoBehaviour
{
    public virtual IEnumerator Start ()
    {
        yield return new WaitForSeconds(2);
        gameObject.active =false;
    }

    public virtual IEnumerator Active ()
    {
        yield return new WaitForSeconds(2);
        gameObject.active =false;
    }

    public virtual void  Main ()
    {
    }
}
