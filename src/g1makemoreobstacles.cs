/*
 * Each time an object whose name starts with Bip01 Pelvis enters this trigger, an active copy of
 * the Holder1 template under PlaceHolders is spawned twice the gap further along z.
 */
using UnityEngine;

[System.Serializable]
public class g1makemoreobstacles : MonoBehaviour {

	public Transform h1;
	public Transform h;

	public int gap;
	
	public void  Start (){
		// Start overwrites any inspector value, so copies always land 60 units past this trigger.
		gap = 30;
		h1 = GameObject.Find("PlaceHolders").transform.Find("Holder1");
	}
	
	public void  OnTriggerEnter ( Collider o  ){
		if( o.transform.name.StartsWith("Bip01 Pelvis") ){
			Debug.Log("Entrance");
			Debug.Log(" " + GameObject.Find("PlaceHolders").transform.Find("Holder1").name);
			
			h = Object.Instantiate( h1, new Vector3(0,0,transform.position.z+(gap*2.0f)), Quaternion.Euler(0,0,0) );
			h.gameObject.SetActive(true);
			
		}
	}


	
	public void  Main (){}
}
