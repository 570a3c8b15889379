using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Empty serializable component with no fields or behaviour of its own.
/// </summary>
[System.Serializable]
 public class invasioncut : MonoBehaviour {

}
