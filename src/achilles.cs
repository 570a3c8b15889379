/*
 * After a one-second delay, shows the screen object for two seconds, hides it, then loads the
 * scene named s1.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class achilles : MonoBehaviour
{
	public Transform screen;

	public virtual IEnumerator Start()
	{
		yield return new WaitForSeconds(1f);
		screen.gameObject.active = true;
		yield return new WaitForSeconds(2f);
		screen.gameObject.active = false;
		yield return new WaitForSeconds(0.3f);
		Application.LoadLevel("s1");
	}

	public virtual void Main()
	{
	}
}
