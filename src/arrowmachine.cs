/*
 * Fires copies of weapon from holepos every delayoff seconds while Achilles stays in the trigger.
 * A loop stops once meactive clears or its rand no longer equals newrand. While the orc archer is
 * inside, each shot also plays a slowed showcam cut.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class arrowmachine : MonoBehaviour
{
public int delayoff;
public int delayon;
public bool meactive;
public bool bingo;
public Transform weapon;
public Transform myweapon;
public Transform holepos;
public int newrand;

public GameObject showcam;
public GameObject cam;



void Start () {
   delayon = 2;
   delayoff = 2;
  meactive = true;
}//start

public IEnumerator makefirewithgap(int rand){
    fire();
    yield return new WaitForSeconds(delayoff);
    // Example: newrand is 10, and re-entry adds 7 to make 17, so the chain still holding 10 ends
    // here.
    if(meactive && rand == newrand) again(rand);
}//make

public void again(int rand){
  if(meactive && rand == newrand) StartCoroutine(makefirewithgap(rand));
}//ageain 
 
 public void fire() //spawner
 {
    myweapon = Instantiate(weapon, holepos.position, Quaternion.Euler(0, -90, 0));
   myweapon.gameObject.active = true;
   if(bingo) StartCoroutine(switchcams());
 }//spam
 
 
 void OnTriggerEnter(Collider o){
    if(o.name == "Achilles"){
        meactive = true;
        newrand += Random.Range(1, 50);
        again(newrand);
    }else if(o.name == "attacker_orc_archer") bingo = true;
 }//enter
 
 void OnTriggerExit(Collider o){
    if(o.name == "Achilles") meactive = false;
    else if(o.name == "attacker_orc_archer"){
      bingo = false;
      Debug.Log("Bingo off");
    }
 }//exit
 
 public IEnumerator switchcams(){
    showcam.active = true;
    cam.active = false;
    // WaitForSeconds counts scaled time, so at half speed this cut lasts about four real seconds.
    Time.timeScale = 0.5f;
    yield return new WaitForSeconds(2);
    showcam.active = false;
    cam.active = true;
    Time.timeScale = 1;
    bingo = false;
 }//swith


}//class
