/*
 * Plays a timed sequence at 0.6 time scale. It shows attackers after one scaled second, and five
 * seconds later blinks the screen and swaps attack for taking.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class princesstaken : MonoBehaviour
{
	
	public GameObject attackers, attack, taking;
	public Animation screen;
	
	public virtual IEnumerator Start ()
	{
		Time.timeScale=0.6f;
		yield return new WaitForSeconds (1);
		attackers.active = true;
		yield return new WaitForSeconds (5);
		screen.Play ("blink");
		yield return new WaitForSeconds (0.1f);
		attack.active = false;
		taking.active = true;
	}
	
	public virtual void Main ()
	{
	}
}
