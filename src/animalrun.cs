/*
 * Moves an object toward a target after a one-second wait, and stops it with an attack animation
 * when a specific collider touches it.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class animalrun : MonoBehaviour
{
	public Transform target;

	public int speed;

	public Transform child;

	public bool running;

	public bool touched;

	public Animation childanimation;

	public virtual IEnumerator Start()
	{
		childanimation = (Animation)child.GetComponent(typeof(Animation));
		speed = 5;
		yield return new WaitForSeconds(1f);
		// A touch during the wait cancels the run, so Run never replaces the Attack animation.
		if (!touched)
		{
			running = true;
			childanimation.Play("Run");
		}
	}

	public virtual void Update()
	{
		if (RStatus.playing && running)
		{
			transform.LookAt(target);
			// After LookAt, local forward points at the target, so this moves speed units per
			// second toward it.
			transform.Translate(Vector3.forward * Time.deltaTime * speed);
		}
	}

	public virtual void OnTriggerEnter(Collider o)
	{
		if (o.name == "Bip01 Pelvis")
		{
			touched = true;
			running = false;
			childanimation.Play("Attack");
			childanimation.PlayQueued("Eat");
		}
	}

	public virtual void Main()
	{
	}
}
