/*
 * Spawns one attacker per run. The first instance to start while RStatus.makesides holds and
 * RStatus.archerer is unset creates it and sets archerer, so later instances skip.
 */
using UnityEngine;

[System.Serializable]
public class createside : MonoBehaviour
{
public Transform[] a = new Transform[5];
public Transform[] pos = new Transform[3];
public Transform mypos;
public Transform t0;
public Transform attacker;
public int item;
public int rand;
public float xpos;
public Transform enemy;
public int holderpositions;

void Start () {
  holderpositions = a.Length;
  if(RStatus.makesides && !RStatus.archerer){//start
      getandcreateattacker();
      RStatus.archerer = true;
  }//start


}//start

public int getrandom(int a, int b){
  return Random.Range(a, b);
}//select random

public void getandcreateattacker(){
   if(RStatus.groundrunning) item = getrandom(0,2);//sample items
   else item = getrandom(0, 1);

   if(item < a.Length) attacker = a[item];
   // The maximum is exclusive, so only slots 1 and 2 are chosen, never 0.
   mypos = pos[getrandom(1, 3)];
   enemy = Instantiate(attacker, new Vector3(0, 0, 0), Quaternion.Euler(0, 180, 0));
   enemy.gameObject.active = true;
   enemy.parent = mypos;
   // The attacker sits one unit along the slot's local forward axis.
   enemy.localPosition = new Vector3(0, 0, 1);
}//gets a

}
