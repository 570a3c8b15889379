/*
 * An empty MonoBehaviour component class with no fields or methods.
 */
using UnityEngine;

public class g4gameover : MonoBehaviour {

}
