/*
 * While RStatus.diveaccel and RStatus.playing are both true, moves this object sideways with the
 * device's x acceleration and turns the outer transform about the world up axis, keeping its yaw
 * within 174 to 186 degrees and this object's x within ±1.5.
 */
using UnityEngine;

[System.Serializable]
public class accelerometer : MonoBehaviour {

	public float rotationSpeed;
	public float yRotation;
	public float xRotation;
	public float speed = 200.0f;
	public Transform wind;
	public Transform outer;
	
	public static bool first;
	
	
	
	public virtual void  Start (){
		first=true;
		// Replaces the 200 field default with 30.
		speed=30;
	}
	
	public virtual void  Update (){
		if(RStatus.diveaccel &&RStatus.playing){
	
	Vector3 tilt = Vector3.zero;
	// Only x is set, so the tilt vector never leaves the x axis.
	tilt.x = Input.acceleration.x;
	
	// limit gyro vector to unit length
	if (tilt.sqrMagnitude > 1.0f) tilt.Normalize();
	
	// Scaling by deltaTime makes speed a rate per second: a tilt of 1 at speed 30 moves 30 units a
	// second before the x clamp.
	tilt *= Time.deltaTime;
	transform.Translate(tilt * speed);
	outer.transform.Rotate(Vector3.up,  60 * Input.acceleration.x * Time.deltaTime, Space.World);
		
		
		// eulerAngles reports 0 to 360, so this clamp holds the yaw near 180 and resets x and z
		// rotation to zero.
		if(outer.transform.eulerAngles.y > 186){
	
			outer.transform.eulerAngles = new Vector3(0,186,0);

		}
		
		else if (outer.transform.eulerAngles.y < 174){
	
	
			outer.transform.eulerAngles = new Vector3(0,174,0);
	

		}

		// Keeps x within ±1.5.
		if(transform.position.x > 1.5){
	
			transform.position = new Vector3(1.5f,transform.position.y,transform.position.z);

		}
		
		if (transform.position.x < -1.5){
	
			transform.position = new Vector3(-1.5f,transform.position.y,transform.position.z);
	

		}
		}
		
		}
	
	
	public virtual void  Main (){}
}
