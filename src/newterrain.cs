/*
 * When a collider whose name starts with "Bip01 Pelvis" enters, lowers the shared
 * RStatus.obstacleno and destroys myparent at once.
 */
using UnityEngine;

[System.Serializable]
public class newterrain : MonoBehaviour
{
	public GameObject myparent;
	
	public virtual void OnTriggerEnter (Collider o)
	{
		if (o.transform.name.StartsWith ("Bip01 Pelvis")) {
					RStatus.obstacleno-=1;
			Destroy (myparent);
		}
	}
	
	public virtual void Main ()
	{
	}
}
