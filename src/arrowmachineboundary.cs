/*
 * Empty component with no fields or callbacks, so attaching it adds no behaviour.
 */
using UnityEngine;

public class arrowmachineboundary : MonoBehaviour {
}
