/*
 * Destroys any object named exactly "ship" that enters this trigger.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable] 
 public class killer : MonoBehaviour {

	 public virtual void OnTriggerEnter (Collider o) {
				if(o.name =="ship")
				Destroy(o.gameObject);
	}
}
