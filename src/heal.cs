/*
 * Empty serializable component with no fields or behaviour of its own.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
 public class heal : MonoBehaviour {

}
