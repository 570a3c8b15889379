/*
 * Scrolls this renderer's main texture offset over time, at a default speed of 0.5 per second on
 * each axis.
 */
using UnityEngine;

[System.Serializable]
public class ScrollUV : MonoBehaviour {
    public float scrollSpeed_X;
    public float scrollSpeed_Y;
    public ScrollUV() {
        scrollSpeed_X = 0.5f;
        scrollSpeed_Y = 0.5f;
    }

	public virtual void  Update (){
		// The offset grows from game start without wrapping: after 4 seconds at 0.5 it is 2.
		float offset_X = Time.time * scrollSpeed_X;
		float offset_Y = Time.time * scrollSpeed_Y;
		((Renderer)transform.GetComponent(typeof(Renderer))).material.mainTextureOffset = new Vector2(offset_X, offset_Y);
	}
	
	public virtual void  Main (){}
}
