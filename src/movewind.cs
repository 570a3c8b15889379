/*
 * Trigger contacts switch height tracking on and off: a "Bip01 Pelvis" contact makes the object
 * follow the player's height each frame and shows child. An "Impact0" contact stops this, drops
 * the object to y = 0 and hides child.
 */
using UnityEngine;

[System.Serializable]
 public class movewind : MonoBehaviour {

	public bool fall;
	public Transform player;
	public GameObject child;

	 public virtual void Start () {
	}
	
	 public virtual void Update () {
		if(fall){
			var temp = transform.position;
			// Only y is copied from the player, so x and z stay where they are.
			temp.y = player.position.y;
			transform.position = temp;
		}
	}
	 public virtual void OnTriggerEnter (Collider o) {		

			if(o.name.StartsWith("Bip01 Pelvis") ){
				fall = true;
				child.active  = true;
			}
			else if(o.name.StartsWith("Impact0")){
			fall = false;
			var temp = transform.position;
			temp.y = 0;
			transform.position = temp;
					child.active = false;
		}
	}
}
