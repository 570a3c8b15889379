using UnityEngine;
using System.Collections;

[System.Serializable]
public class firetrap : MonoBehaviour
{

public GameObject child;
public BoxCollider childcollider;
public int delayoff;
public int delayon;
public bool meactive;

public int newrand;

void Start () {
  delayon = 2;
  delayoff = 4;
  childcollider = child.GetComponent<BoxCollider>();
}//start

/// <summary>
/// One cycle has flames on for delayon (2 s) and off for delayoff (4 s), repeating while the token
/// still matches.
/// </summary>
public IEnumerator makefirewithgap(int rand){
  if(meactive && rand == newrand)  {
       child.active = true;
       childcollider.enabled = true;
  }
    yield return new WaitForSeconds(delayon);
    // A newer cycle, started by a new entry, has the flames now.
    if(rand != newrand) yield break;
    child.active = false;
    childcollider.enabled= false;
    yield return new WaitForSeconds(delayoff);
    if(meactive && rand == newrand) again(rand);
}//make

public void again(int rand){
  if(meactive && rand == newrand) StartCoroutine(makefirewithgap(rand));
}//ageain 
 
 
 void OnTriggerEnter(Collider o){
    if(o.name == "Achilles"){
        meactive = true;
        // Grows on each entry, so no older cycle keeps a matching token.
        newrand += Random.Range(1, 50);
        StartCoroutine(makefirewithgap(newrand));
    }
 }//enter
 
 /// <summary>
 /// Leaving only clears the flag, so the running cycle finishes before the loop stops.
 /// </summary>
 void OnTriggerExit(Collider o){
    if(o.name == "Achilles") meactive = false;
 }//exit
 }
