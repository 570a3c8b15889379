/*
 * Start and trigger-enter callbacks are present but empty, so contacts change nothing.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
 public class jumpandpos : MonoBehaviour {

		 public virtual void Start () {
	}
	 public virtual void OnTriggerEnter (Collider o) {

	}
}
