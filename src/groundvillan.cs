/*
 * Ends the level when a collider named "sword" enters this trigger: it saves progress, hides the
 * gameplay objects, and plays the camera and death animations at half speed while a soul effect
 * spawns. It then shows the victory screen. The dead flag stops a second hit from running the
 * sequence again.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class groundvillan : MonoBehaviour
{
    public GameObject goscreen, gamestuff, gamebuttons;
	public GameObject victory,joystick,tutorial;
	public Animation camanim,villananim;
	 
	public Transform soul;
	public Transform mylife;
    
	public bool dead;
	
	public virtual void Start ()
	{
	}
	
	public virtual IEnumerator OnTriggerEnter (Collider o)
	{
		if (o.name == "sword" && !dead) {
			// Values below 8 are raised to 8, and higher values are left alone.
			if (PlayerPrefs.GetInt ("completed", 0) <= 8) {
				PlayerPrefs.SetInt ("completed", 8);
			}
			dead = true;
			joystick.active = false;
			gamebuttons.active = false;
			gamestuff.active = false;
			tutorial.active = false;
			camanim.Play ("camdead");
			Time.timeScale = 0.5f;
			StartCoroutine (spirit ());
			villananim.Play ("rDie");
			// WaitForSeconds counts scaled time, so at timeScale 0.5 this lasts about 6 real
			// seconds.
			yield return new WaitForSeconds (3);
			Debug.Log ("dead");
			Time.timeScale = 1;
			goscreen.active = true;
			victory.active = true;
		}
	}
	
	public virtual IEnumerator spirit ()
	{
		mylife = Instantiate (soul, transform.position, Quaternion.Euler (0, 0, 0));
		mylife.gameObject.active = true;
		yield return new WaitForSeconds (4);
		Destroy (mylife.gameObject);
	}
	
	public virtual void Main ()
	{
	}
}
