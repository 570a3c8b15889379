/*
 * Turns this object every frame so that its forward axis points at target.
 */
using UnityEngine;

public class divecam : MonoBehaviour {

public Transform target;
void Start () {

}

void Update () {
transform.LookAt ( target );
}
}
