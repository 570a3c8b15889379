/*
 * Spins the object around the world up axis at -300 degrees per second, because Start overwrites
 * any inspector value.
 */
using UnityEngine;

public class daggerrotation : MonoBehaviour {
public float rotSpeed;

void Start () {
rotSpeed = -300;
}

void Update () {
transform.Rotate(0,(rotSpeed*Time.deltaTime),0, Space.World);
}
}
