/*
 * Plays the dragon finale once this object enters the trigger named "g7platform". The dragon
 * breathes fire, the hero shields on a separate camera, and the villan is seated on the dragon,
 * which then takes off. The sequence ends by activating gameover and victory. While takingoff is
 * set, Update keeps gocam aimed at gocamtarget.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
    
[Serializable]
public class g7dragon : MonoBehaviour
{
	public Animation canim;
	
	public GameObject fire;
	
	public GameObject bloom;
	
	public Animation screenanim;
	
	public Animation herocamanim;
	
	public GameObject herocam;
	
	public GameObject thiscam;
	
	public GameObject gocam;
	
	public Transform gocamtarget;
	
	public Animation gocamanim;
	
	public Animation heroanim;
	
	public Transform villan;
	
	public Animation villananim;
	
	public Transform dragonriderseat;
	
	public bool takingoff;
	
	public GameObject gamestuffs;
	
	public GameObject gameover;
	
	public GameObject victory;
	
	public Animation dragonouteranim;

    public virtual void Start()
	{
		canim = (Animation)GetComponent(typeof(Animation));
		// The hero camera and gamestuffs start hidden, so only this sequence's cameras are live.
		herocam.active = false;
		gamestuffs.active = false;
	}
	
	public virtual void Update()
	{
		if (takingoff)
		{
			// This runs every frame, so the camera tracks the target throughout the takeoff
			// animation.
			gocam.transform.LookAt(gocamtarget);
		}
	}
	
	public virtual IEnumerator OnTriggerEnter(Collider o)
	{
		if (o.name == "g7platform")
		{
			bloom.active = true;
			Debug.Log("platform");
			Time.timeScale = 0.3f;
			canim.CrossFade("breath fire");
			canim.PlayQueued("stand");
			// At a time scale of 0.3, this 1.3-second wait lasts about 4.3 real seconds.
			yield return new WaitForSeconds(1.3f);
			screenanim.Play("blink");
			yield return new WaitForSeconds(0.2f);
			bloom.active = false;
			thiscam.active = false;
			herocam.active = true;
			herocamanim.Play("shieldup");
			heroanim["fireshield"].speed = 0.6f;
			heroanim.Play("fireshield");
			yield return new WaitForSeconds(1f);
			screenanim.Play("blink");
			yield return new WaitForSeconds(0.2f);
			thiscam.active = false;
			gocam.active = true;
			herocam.active = false;
			villananim.Play("dracar");
			villan.parent = dragonriderseat;
			// Zeroing the local position snaps the villan onto the seat. eulerAngles sets world
			// rotation, so the villan faces 180 degrees of yaw whatever the seat's orientation.
			villan.localPosition = new Vector3(0f, 0f, 0f);
			villan.eulerAngles = new Vector3(0f, 180f, 0f);
			screenanim.Play("blink");
			yield return new WaitForSeconds(0.2f);
			Time.timeScale = 0.6f;
			canim.CrossFade("walkonce");
			canim.CrossFadeQueued("fly");
			dragonouteranim.Play("takeoff");
			takingoff = true;
			// At a time scale of 0.6, this takeoff wait is about 6.7 real seconds.
			yield return new WaitForSeconds(4f);
			gameover.active = true;
			victory.active = true;
			heroanim.CrossFade("ready");
		}
	}

	public virtual void Main()
	{
	}
}
