/*
 * Spins the object every frame at the per-axis speeds, in degrees per second, around its own axes
 * when local is true and around the world axes otherwise.
 */
using UnityEngine;

public class FS_rotateThis : MonoBehaviour {
public float rotationSpeedX = 90;
public float rotationSpeedY;
public float rotationSpeedZ;
public bool local = true;
private Vector3 rotationVector;

public FS_rotateThis() {
rotationVector = new Vector3(rotationSpeedX,rotationSpeedY,rotationSpeedZ);
}

void Update () {
if(local)
transform.Rotate(new Vector3(rotationSpeedX,rotationSpeedY,rotationSpeedZ) * Time.deltaTime);
if(!local)
transform.Rotate(new Vector3(rotationSpeedX, rotationSpeedY, rotationSpeedZ) * Time.deltaTime, Space.World);
}
}
