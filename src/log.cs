/*
 * Moves forward one unit per second along its own axis and destroys itself after ten seconds,
 * about ten units on.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class log : MonoBehaviour
{
	public virtual IEnumerator Start ()
	{
		yield return new WaitForSeconds (10);
		Destroy (this.gameObject);
	}
	
	public virtual void Update ()
	{
		this.transform.Translate (Vector3.forward * Time.deltaTime);
	}
	
	public virtual void Main ()
	{
	}
}
