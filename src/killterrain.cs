/*
 * When a collider named KILLER, or one whose name starts with "Bip01 Pelvis", enters, destroys
 * myparent after one second, unless myparent is named Terrain.
 */
using UnityEngine;

[System.Serializable]
public class killterrain : MonoBehaviour
{
	public GameObject myparent;
	
	public virtual void OnTriggerEnter (Collider o)
	{
		if (o.transform.name.StartsWith ("Bip01 Pelvis") && myparent.name != "Terrain") {
			Destroy (myparent, 1);
		} else if (o.transform.name == "KILLER" && myparent.name != "Terrain") {
			Destroy (myparent, 1);
		}
	}
	
	public virtual void Main ()
	{
	}
}
