/*
 * Destroys its own game object three seconds after it starts.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class destroyin3 : MonoBehaviour
{
IEnumerator Start () {
  yield return new WaitForSeconds(3);
  Destroy(gameObject);
}
}
