/*
 * Logs colliders and collisions touching this object; triggers whose name starts with wall are
 * logged twice.
 */
using UnityEngine;

[System.Serializable]
public class achillesmovement : MonoBehaviour {

	public virtual void OnTriggerEnter (Collider o){
		Debug.Log(o);
		if (o.name.StartsWith("wall"))
			Debug.Log(o);
	}
	
	public virtual void OnCollisionEnter (Collision o){
	Debug.Log("walle");
	Debug.Log(o.transform.name);
}

	
	public virtual void  Main (){}
}
