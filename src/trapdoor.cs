/*
 * When a collider named "Achilles" enters this object's box trigger while the door is closed, the
 * script faces it along y = 90 and plays push animations. It opens the door, presses the button,
 * hides the joystick and switches to the second camera for two seconds. It then restores control,
 * shows a timer bar and, after a delay set from the object name, closes the door through Off. The
 * on flag and the disabled trigger stop a second entry from restarting the sequence.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class trapdoor : MonoBehaviour
{
	public Collider doorcollider;
	public Transform doorobject;
	public Animation doorobjectanim;

	public Transform buttonobject;
	public Animation buttonobjectanim;

	public bool on;
	public Transform hero;
	public Animation heroanim;
	public Transform joystick;
	public GameObject cam3;
	public GameObject cam;

	public int counter;
	public int countermax;

	public Transform bar;
	public Animation baranim;
	public GameObject bigbar;

	public int delay;




	public virtual void  Start (){

		counter = 0;
		countermax = 800;
		// The inspector value is replaced by this object's BoxCollider, which On disables and Off
		// re-enables.
		doorcollider = (BoxCollider)GetComponent(typeof(BoxCollider));
		doorobjectanim = (Animation)doorobject.GetComponent(typeof(Animation));
		buttonobjectanim = (Animation)buttonobject.GetComponent(typeof(Animation));
		heroanim = (Animation)hero.GetComponent(typeof(Animation));
		baranim = (Animation)bar.GetComponent(typeof(Animation));


		// The delay is in seconds: "door30" gives 30, and any other name keeps 10.
		delay = 10;
		if (gameObject.name == "door10") 
			delay = 10; 
		else if (gameObject.name == "door20") 
			delay = 20;
		else if (gameObject.name == "door30") 
			delay = 30;
		else if (gameObject.name == "door40") 
			delay = 40;
	}  

	public virtual void  OnTriggerEnter ( Collider o   ){

		if (o.name == "Achilles" && !on) {
			Vector3 angles = o.transform.eulerAngles;
			angles.y = 90;
			o.transform.eulerAngles = angles;

			StartCoroutine(On());
		}
	}

	public virtual IEnumerator  On (){

		StatesCS.action = true;

		heroanim.Stop();
		heroanim.Play("push");
		heroanim.PlayQueued("push");
		heroanim.PlayQueued("idle B");

		on = true;
		doorcollider.enabled = false;

		buttonobjectanim.Play("ButtonOn");


		joystick.gameObject.active =  false ;
		doorobjectanim.Play("doorslideup");

		cam3.active = true;
		cam.active = false;
		yield return new WaitForSeconds(2);
		StatesCS.action = false;

		joystick.gameObject.active =  true ;
		cam3.active = false;
		cam.active = true;

		bigbar.active = true;

		// The bar clip is chosen to match the wait below, so the bar runs out when the door
		// closes.
		if (delay == 10) 
			baranim.Play("door10s"); 
		else if (delay == 20) 
			baranim.Play("door20s");
		else if (delay == 30) 
			baranim.Play("door30s");
		else if (delay == 40) 
			baranim.Play("door40s");

		yield return new WaitForSeconds(delay);
		// Off is skipped if on was already cleared during the wait.
		if (on) {
			on = false;
			Off();
		}
	}

	public virtual void  Off (){

		Debug.Log("OOOOOFFFFFF");

		on = false;
		doorcollider.enabled = true;
		buttonobjectanim.Play("ButtonOff");
		doorobjectanim.Play("doorslidedown");
		bigbar.active = false;
	}


	public virtual void  Main (){}
}
