/*
 * Turns this object to face target each frame and sets wrongway while the resulting local yaw lies
 * strictly between 90 and 270 degrees.
 */
using UnityEngine;

public class arrow : MonoBehaviour {
public Transform target;
public int y;
public bool wrongway;

void Start () {
wrongway = false;
y = 0;
}

void Update () {
transform.LookAt( target );
// The cast truncates, so a yaw of 90.7 reads as 90 and does not count as wrong way.
y = (int)transform.localEulerAngles.y;
if(y>90 && y<270)
{
 if(!wrongway)wrongway = true;
}
else
{
 if(wrongway)wrongway = false;
}
}
}
