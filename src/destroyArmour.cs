/*
 * When this object is destroyed, it clears the static RStatus.trophyon flag.
 */
using UnityEngine;

public class destroyArmour : MonoBehaviour {
void Start () {

}

void OnDestroy () {
RStatus.trophyon = false;
}
}
