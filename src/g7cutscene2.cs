/*
 * Plays a slow-motion cutscene driven by trigger contacts. When this object meets the collider
 * named "Achilles", the hero dodges and a cutaway camera takes over. When it meets "Princess", it
 * sticks to her chest, spawns blood, and then swaps the passengers for princepos. A finished touch
 * at any moment restores normal time and jumps to the end through skipcry.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
    
[Serializable]
public class g7cutscene2 : MonoBehaviour
{
	public GameObject hero;
	
	public Animation heroanim;
	
	public GameObject princess;
	
	public Animation princessanim;
	
	public GameObject princesschest;
	
	public GameObject arrow;
	
	public Animation arrowanim;
	
	public GameObject cam;
	
	public GameObject caminner;
	
	public GameObject camcuthero;
	
	public Animation camcutheroanim;
	
	public GameObject trail;
	
	public Animation screenanim;
	
	public GameObject princepos;
	
	public GameObject passengers;
	
	public Transform bloodpos;
	
	public Transform blood;
	
	public Transform myblood;
	
	public AudioClip sarrowclose;
	
	public AudioSource caudio;
	
	public virtual void Start()
	{
		// Caches component references, overwriting any Animation fields assigned in the inspector.
		caudio = (AudioSource)GetComponent(typeof(AudioSource));
		heroanim = (Animation)hero.GetComponent(typeof(Animation));
		princessanim = (Animation)princess.GetComponent(typeof(Animation));
		arrowanim = (Animation)this.arrow.GetComponent(typeof(Animation));
		camcutheroanim = (Animation)camcuthero.GetComponent(typeof(Animation));
	}
	
	public virtual void Update()
	{
		// Any finished touch skips, even before a trigger has fired. skipcry then deactivates this
		// object, which stops further Update calls.
		if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Ended)
		{
			Time.timeScale = 1;
			skipcry();
		}
	}
	
	public virtual IEnumerator OnTriggerEnter(Collider o)
	{
		Debug.Log(o.name);
		if (o.name == "Achilles")
		{
			// WaitForSeconds counts scaled time, so at a scale of 0.1 the 0.1-second wait below
			// lasts about one real second.
			Time.timeScale = 0.1f;
			heroanim.Play("dodge");
			heroanim.CrossFadeQueued("stand");
			camcuthero.active = true;
			cam.active = false;
			camcutheroanim.Play("g7maincam1");
			Debug.Log("HERO");
			yield return new WaitForSeconds(0.1f);
			caudio.PlayOneShot(sarrowclose);
		}
		else if (o.name == "Princess")
		{
			((Collider)o.GetComponent(typeof(Collider))).enabled = false;
			Time.timeScale = 0.1f;
			princessanim.Play("hit 1");
			princessanim.CrossFadeQueued("death");
			yield return new WaitForSeconds(0.83f);
			trail.active = false;
			// Parenting to the chest makes this object follow the princess through her death
			// animation.
			transform.parent = princesschest.transform;
			cam.active = true;
			caminner.transform.localPosition = new Vector3(0.2f, 0.1f, -0.3f);
			// The blood copy is rotated 90 degrees about z and activated in case the template is
			// inactive. It is then parented to the chest so it moves with her.
			myblood = Instantiate(blood, bloodpos.position, Quaternion.Euler(0f, 0f, 90f));
			myblood.gameObject.active = true;
			myblood.parent = princesschest.transform;
			yield return new WaitForSeconds(0.75f);
			cry();
		}
	}
	
	/// <summary>
	/// Time.timeScale is not touched here, so it stays at the 0.1 set before the call.
	/// </summary>
	public virtual void cry()
	{
		princepos.active = true;
		passengers.active = false;
		Destroy(passengers);
	}
	
	public virtual void skipcry()
	{
		screenanim.Play("screenon");
		princepos.active = true;
		// cry() may have destroyed the passengers already.
		if (passengers != null)
			passengers.active = false;
		Destroy(passengers);
		gameObject.active = false;
	}
	
	public virtual void Main()
	{
	}
}
