/*
 * Each frame it turns this object to face the assigned target transform.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
 public class lookat : MonoBehaviour {

	public Transform target;
	
	 public virtual void Update () {
		transform.LookAt(target);
	}
}
