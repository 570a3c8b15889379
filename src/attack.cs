/*
 * attack1 caches the Animation components of cam and achilles in Start, and onClick plays an
 * attack-start clip on each; attack, attack2 and attack3 do nothing.
 */
using UnityEngine;

public class attack : MonoBehaviour {
}
public class attack1 : MonoBehaviour{
public Transform cam;
public Transform achilles;
public Animation camanimation;
public Animation achillesanimation;
void Start(){
camanimation = 	cam.GetComponent( typeof(Animation) ) as Animation;
achillesanimation = achilles.GetComponent( typeof(Animation) ) as Animation;
}
/// <summary>
/// Relies on Start having run first, because both animation fields are set only there.
/// </summary>
public void onClick()
{
	camanimation.Play("gameattackstart");
	achillesanimation.Play("attack 1");
}
}
public class attack2 : MonoBehaviour{
void Start () {
}
void Update () {
}
}
public class attack3 : MonoBehaviour{
void Start () {
}
void Update () {
}
}
