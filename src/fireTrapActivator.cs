/*
 * Enables the firetrap component on this object while the collider named Achilles is inside the
 * trigger, and disables it when that collider leaves.
 */
using UnityEngine;

public class fireTrapActivator : MonoBehaviour{
public GameObject child;
void OnTriggerEnter (Collider o){
if(o.name== "Achilles")
(gameObject.GetComponent(typeof(firetrap)) as firetrap).enabled = true;
}
void OnTriggerExit (Collider o){
if(o.name== "Achilles")
(gameObject.GetComponent(typeof(firetrap)) as firetrap).enabled = false;
}
}
