/*
 * Plays walk after a delay, then moves its object steadily forward.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class attackers : MonoBehaviour
{
public float n;
public float speed;
public bool run;
public Animation canimation;
IEnumerator Start () {
  canimation = GetComponent<Animation>();
     // The integer Range excludes 2, so n is 1: the wait is 2 s and speed is 1.1.
     n = Random.Range(1, 2);
     yield return new WaitForSeconds(1/n * 2);
     canimation.Play("walk");
     run = true;
     speed = 1/n + 0.1f;
}//start

void Update () {
if(run) transform.Translate(Vector3.forward * Time.deltaTime * speed);
}
}
