/*
 * Spawns a plane segment 200 units ahead along z whenever a collider named Bip01 Pelvis enters
 * this trigger.
 */
using UnityEngine;

[System.Serializable] 
public class Rmakeplanes : MonoBehaviour {
public Transform plane1;
public Transform plane2;
public Transform plane;
public Transform plane0;
public float extra;
public int item;
public Camera cam;
public int i;

public void OnTriggerEnter(Collider other){

Debug.Log("Entrance "+other.name);

			if (other.name == "Bip01 Pelvis") {
			Debug.Log("Entrance");		

item = Random.Range(0,44);

// Range 0..43 splits evenly, so plane1 and plane2 each have half the chance.
if (item < 22){
          		plane = plane1;
        	}else if (item < 44){
          		plane = plane2;
        	}  

    extra = transform.position.z %145;
var newplane = Instantiate(plane, new Vector3(0,-547,transform.position.z+200), Quaternion.Euler(0, 0, 0));
newplane.gameObject.active = true;

}

}

}
