/*
 * Component whose Start and Update callbacks are empty, so it does nothing.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
 public class holder11 : MonoBehaviour {

	 public virtual void Start () {
	}
	
	 public virtual void Update () {
	}
}
