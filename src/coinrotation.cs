/*
 * Spins the object around the world up axis at rotSpeed degrees per second, which defaults to -50.
 */
using UnityEngine;

public class coinrotation : MonoBehaviour{
public float rotSpeed = -50;
void Start(){
}
void Update() {
transform.Rotate(0,(rotSpeed*Time.deltaTime),0, Space.World);
}
}
