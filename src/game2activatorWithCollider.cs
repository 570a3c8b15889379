/*
 * Logs the name of every collider entering this trigger and, for one named Achilles, activates the
 * child object named child.
 */
using UnityEngine;

public class game2activatorWithCollider : MonoBehaviour {
	public bool inneractive;

	void OnTriggerEnter(Collider o){
		Debug.Log(""+o.name);
		if(o.name== "Achilles"){
			inneractive = true;
			transform.Find ("child").gameObject.active = true;
		}
	}

	void OnTriggerExit(Collider o){
		if(o.name== "Achilles"){
		}
	}

}
