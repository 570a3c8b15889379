/*
 * Spawns a log child every four seconds without end: each coroutine creates one log, then calls
 * createlog to start the next wait.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class logemitter : MonoBehaviour
{
	public Transform log;
	public Transform mylog;
	
	public virtual void Start ()
	{
		createlog ();
	}
	
	public virtual void createlog ()
	{
		StartCoroutine (createlogwithgap ());
	}
	
	public virtual IEnumerator createlogwithgap ()
	{
		yield return new WaitForSeconds (4);
		mylog = Instantiate (log, transform.position, Quaternion.identity);
		mylog.gameObject.active = true;
		mylog.parent = this.transform;
		// Zero local rotation aligns the log with the emitter, so its forward motion follows the
		// emitter's facing.
		mylog.localRotation = Quaternion.Euler (0, 0, 0);
		createlog ();
	}
	
	public virtual void Main ()
	{
	}
}
