/*
 * When the object named Bip01 Pelvis enters this trigger, one of two terrain templates is picked
 * at random and an active copy is placed 129 units further along z, so that ground keeps appearing
 * ahead of the player.
 */
using UnityEngine;

[System.Serializable]
public class g1infiniteterrain : MonoBehaviour {

	public Transform terrain;
	public Transform terrain1;
	public Transform terrain2;
	public Transform terrain3;
	public Transform terrain4;
	public Transform terrain5;

	
	public float extra;
	
	public int item;
	
	public int height;
	
	public Camera cam;
	
	public int i;

	
	public void  OnTriggerEnter ( Collider other  ){
		Debug.Log("Entrance " + other.name);
		if( other.name == "Bip01 Pelvis" ){
			Debug.Log("Entrance");
			// The integer overload excludes the upper bound, so item is 0 to 43: values under 22
			// choose terrain1 and the rest choose terrain2, an even split.
			item = Random.Range(0,44);
			
			if( item < 22 ){terrain = terrain1; height = 0;}
			else if( item < 44 ){terrain = terrain2; height = 0;}
			
			
			
			extra = transform.position.z%145;
			Transform newterrain = Object.Instantiate( terrain, new Vector3(0,0,transform.position.z+129.0f), Quaternion.Euler(0,0,0) );
			newterrain.gameObject.SetActive(true);
			// A spawned copy turns off its own collider after its first entry, so that copy's
			// later triggers stop firing.
			if( this.gameObject.name.EndsWith("(Clone)") ) ((Collider)GetComponent(typeof(Collider))).enabled = false;
		}
	}
	
	public void  Main (){}
}
