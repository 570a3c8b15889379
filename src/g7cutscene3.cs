/*
 * Runs a single timed sequence from Start with the game slowed to 0.6. The hero cries and mourns
 * while arrows fly, fires light one after another, and the ship's material is swapped twice
 * between screen blinks. Control is then handed to achilles and the joystick, and the object
 * removes itself.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
    
[Serializable]
public class g7cutscene3 : MonoBehaviour
{
	public GameObject arrows;
	
	public Animation arrowsanim;
	
	public GameObject fire1;
	
	public GameObject fire2;
	
	public GameObject fire3;
	
	public Material tex1;
	
	public Material tex2;
	
	public GameObject ship;
	
	public GameObject screen;
	
	public Animation screenanim;
	
	public GameObject achilles;
	
	public GameObject joystick;
	
	public Animation heroanim;
	
	public virtual IEnumerator Start()
	{
		screenanim = (Animation)screen.GetComponent(typeof(Animation));
		arrowsanim = (Animation)arrows.GetComponent(typeof(Animation));
		heroanim.Play("cry");
		// All waits below count scaled time. The 7.6 game seconds before achilles appears take
		// about 7.6 / 0.6 ≈ 12.7 real seconds.
		Time.timeScale = 0.6f;
		yield return new WaitForSeconds(0.6f);
		arrowsanim.Play("g7shiparrows");
		yield return new WaitForSeconds(0.5f);
		// The clip speed stacks with the time scale, so mourn plays at 0.5 × 0.6 = 0.3 of real
		// speed.
		heroanim["mourn"].speed = 0.5f;
		heroanim.CrossFade("mourn");
		yield return new WaitForSeconds(0.5f);
		fire1.active = true;
		yield return new WaitForSeconds(1f);
		fire2.active = true;
		yield return new WaitForSeconds(2f);
		screenanim.Play("blink");
		fire3.active = true;
		((Renderer)ship.GetComponent(typeof(Renderer))).material = tex1;
		yield return new WaitForSeconds(2f);
		screenanim.Play("blink");
		((Renderer)ship.GetComponent(typeof(Renderer))).material = tex2;
		yield return new WaitForSeconds(1f);
		screenanim.Play("blink");
		achilles.active = true;
		joystick.active = true;
		// Normal time is restored before the last wait, so that wait is about 0.1 real seconds.
		Time.timeScale = 1;
		yield return new WaitForSeconds(0.1f);
		gameObject.active = false;
		Destroy(gameObject);
	}

	public virtual void Main()
	{
	}
}
