/*
 * Eases this object's x and y toward the target's each frame with SmoothDamp, leaving z unchanged;
 * Update relies on the transform that Start caches.
 */
using UnityEngine;

[System.Serializable]
public class SmoothFollow2D : MonoBehaviour {

	public Transform target;
	public float smoothTime = 0.3F;
	private Transform thisTransform;
	private Vector2 velocity;
	
	public virtual void  Start (){
		thisTransform = transform;
	}
	
	public virtual void  Update (){
			// Each axis keeps its own velocity component between frames, which SmoothDamp needs
			// for continuous easing.
			float xpos = Mathf.SmoothDamp(thisTransform.position.x, target.position.x, ref velocity.x, smoothTime);
			Vector3 pos = thisTransform.position;
			pos.x = xpos;
			thisTransform.position = pos;
			float ypos = Mathf.SmoothDamp(thisTransform.position.y, target.position.y, ref velocity.y, smoothTime);
			Vector3 newpos = thisTransform.position;
			newpos.y = ypos;
			thisTransform.position = newpos;
	}
	
	public virtual void  Main (){}
}
