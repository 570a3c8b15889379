/*
 * Returns an inner transform to its starting pose when an object named g4killer enters this
 * trigger.
 */
using UnityEngine;

public class g4reset : MonoBehaviour {
	public Vector3 pos;
	public Transform inner;
	// Use this for initialization
	void Start () {
		// Captured once in Start, so later moves don't shift the restore point.
		pos = inner.transform.localPosition;
	}

	void OnTriggerEnter(Collider o){

		if(o.name =="g4killer" && inner!=null){
			inner.transform.localPosition = pos;
			inner.transform.eulerAngles = new Vector3(0,180,0);
		}

	}
}
