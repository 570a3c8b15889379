/*
 * Every frame, this pins the camera to a square near the top-right corner, with each side equal to
 * screen height divided by 3.5.
 */
using UnityEngine;

public class viewportsetting : MonoBehaviour {
	public virtual void Update(){
		((Camera)gameObject.GetComponent(typeof(Camera))). pixelRect= new Rect(Screen.width-Screen.width*0.18f, Screen.height-Screen.height*0.3f, Screen.height/3.5f, Screen.height/3.5f);
	}
	public virtual void  Main (){
	}
}
