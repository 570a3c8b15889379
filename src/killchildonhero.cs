/*
 * When an object named "Bip01 Pelvis" or "KILLER" enters this trigger, it destroys this object's
 * first child.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
 public class killchildonhero : MonoBehaviour {

	 public virtual void Start () {
	}
	 public virtual void OnTriggerEnter (Collider o) {

				if(o.name =="Bip01 Pelvis")
				{
					// The count check avoids asking for a child that isn't there; each contact
					// removes at most one child.
					if(transform.childCount >0)
						Destroy(transform.GetChild(0).gameObject);
				}
				else if(o.name =="KILLER")
				{
					if(transform.childCount >0)
						Destroy(transform.GetChild(0).gameObject);
				}
	}
}
