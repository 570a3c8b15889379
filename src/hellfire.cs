/*
 * Stores where achilles stands at Start. After three seconds it activates ih, and half a second
 * later it destroys itself. Meanwhile, every frame starts a lerp from the current position toward
 * that stored point.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class hellfire : MonoBehaviour
{
	public Transform achilles;
	public GameObject ih;
	public Vector3 target;
	
	public virtual IEnumerator Start ()
	{
		target = this.achilles.position;
		yield return new WaitForSeconds (3);
		ih.active = true;
		yield return new WaitForSeconds (0.5f);
		Destroy (gameObject);
	}
	
	public virtual void Update ()
	{
		StartCoroutine (MoveObject (transform, transform.position, target, 2));
	}
	
	public virtual IEnumerator MoveObject (Transform thisTransform, Vector3 startPos, Vector3 endPos, float time)
	{
		var i = 0.0f;
		// With time 2, i grows by 0.5 per second and reaches 1 after two seconds.
		var rate = 1.0f / time;
		while (i < 1.0f) {
			i += Time.deltaTime * rate;
			thisTransform.position = Vector3.Lerp (startPos, endPos, i);
			yield return null;
		}
	}
	
	public virtual void Main ()
	{
	}
}
