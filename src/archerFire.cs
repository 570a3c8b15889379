using UnityEngine;
using System.Collections;

/// <summary>
/// Each hero entry moves newrand on by a random step, so any firing chain started earlier carries an
/// old value and stops at its next check.
/// </summary>
[System.Serializable]
public class archerFire : MonoBehaviour
{
public bool targeted;
public bool attack;
public Transform weapon;
public Transform myweapon;
public Transform target;
public AudioClip sstring;
public Transform child;
public Animation canimation;
public Transform righthand;
public GameObject bulb;
public int delay;
public int newrand;

void Start () {
  canimation = child.GetComponent<Animation>();
  delay = 2;
}//start

void OnTriggerEnter(Collider o){

  if(o.name == "Achilles"){
    bulb.active = true;
    targeted = true;
    if(StatesCS.alive){
      newrand += Random.Range(1, 50);
      StartCoroutine(startfiringwithagap(newrand));
    }//alive
   }//target
}//trigger enter


void OnTriggerExit(Collider o){
  if(o.name == "Achilles"){
    targeted = false;
    bulb.active = false;
  }//tar

}//trigger exit

 public IEnumerator startfiringwithagap(int rand){
   yield return new WaitForSeconds(delay);
   // Checked again after the wait because the hero may have left, the archer died or a newer chain
   // took over.
   if(targeted && rand == newrand && !child.GetComponent<archer>().dead){
     if(gameObject.name == "innerorc") canimation["Attack"].speed = 2.0f;
     canimation.Play("Attack");
    canimation.PlayQueued("idle");
    yield return new WaitForSeconds(1);
    if(targeted && rand == newrand && !child.GetComponent<archer>().dead) fireweapon(rand);
   }//targeted

 }//start fireing with gap


 public void fireweapon(int rand){

    myweapon = Instantiate(weapon, righthand.position, Quaternion.Euler(0, 0, 0));
    myweapon.gameObject.active = true;
    myweapon.LookAt(target);
    // Restarting here loops the attack: a 2 s delay plus 1 s of animation gives one shot about
    // every 3 s.
    if(StatesCS.alive) StartCoroutine(startfiringwithagap(rand));
 }//fire weapon
 
}
