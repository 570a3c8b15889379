/*
 * Walks the character backward from the end of its walk clip for two seconds, then switches it to
 * the ready pose.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
    
[Serializable]
public class g7ramend : MonoBehaviour
{
	public Animation canimation;

	public virtual IEnumerator Start()
	{
		canimation = (Animation)GetComponent(typeof(Animation));
		// With a negative speed the clip runs in reverse. Starting at its length gives it frames
		// to play back.
		canimation["walk"].speed = -1.4f;
		canimation["walk"].time = canimation["walk"].length;
		canimation.Play("walk");
		yield return new WaitForSeconds(2f);
		stand();
	}
	
	public virtual void stand()
	{
		// Stop clears the reversed walk before ready plays.
		canimation.Stop();
		canimation.Play("ready");
	}
	
	public virtual void Main()
	{
	}
}
