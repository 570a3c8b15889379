/*
 * Destroys its own game object four seconds after it starts.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class deactivate : MonoBehaviour
{
IEnumerator Start () {
  yield return new WaitForSeconds(4);
  Destroy(gameObject);
}
}
