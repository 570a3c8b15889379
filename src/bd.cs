/*
 * Spins its object about the vertical axis at rotSpeed degrees per second.
 */
using UnityEngine;

[System.Serializable]
public class bd : MonoBehaviour
{
public float rotSpeed = -50;
void Start () {

}

void Update () {
transform.Rotate(0,rotSpeed*Time.deltaTime,0);

}//update

}//end
