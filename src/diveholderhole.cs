/*
 * On start, fills pos slots 0 and 1 with prefab clones. The first slot is chosen at random and
 * gets a[0] or a[1] at random. The other slot gets a[0] unless the first pick set hole, in which
 * case it gets another random pick. One of the two slots therefore always holds a[0]. Each clone
 * is activated, parented to its slot and centred on it.
 */
using UnityEngine;

public class diveholderhole : MonoBehaviour {
public Transform[] a = new Transform[5];
public Transform[] pos = new Transform[5];

public Transform mypos;
public int choice;
public Transform t0;
public Transform t1;
public Transform t2;
public Transform t3;

public Transform attacker;
	
	public int focus;
public int i;
public int item;
public int rand;
public int iteme;
public int itemo1;
public int itemo2;
public int posno;
public int gap;
public float xpos;
public Transform enemy;
public Transform ob1;
public Transform ob2;

public Transform leftob;
public Transform rightob;
public int holderpositions;
public bool hole;

void Start(){
holderpositions = 4;
holderpositions = a.Length;
posno = 1;
create();
}

public void getNE(){
item = getrandom(0,2);
t0 = a[item];
// hole is never reset to false, so once a[0] is picked the flag stays set for this holder.
if(item==0)
hole = true;
}

public void gethole(){
t0 = a[0];
}

public void create()
{
getNE();
posno = getrandom(0,2);
mypos = pos[ posno ];
enemy = Instantiate( t0 ,new Vector3(0,0,0),Quaternion.Euler(0,0,0));
enemy.gameObject.SetActive(true);
enemy.parent = mypos;
enemy.localPosition = new Vector3(0,0,0);
// If the first pick was a[1], the second clone is forced to a[0]; if the first pick was a[0], the
// second pick is random again.
if(hole)
getNE();
else
gethole();

// Swaps 0 and 1, so the second clone lands in the slot that the first clone did not use.
if(posno==0)posno=1;
else if (posno==1)posno=0;

mypos = pos[ posno ];
enemy = Instantiate( t0 ,new Vector3(0,0,0),Quaternion.Euler(0,0,0));
enemy.gameObject.SetActive(true);
enemy.parent = mypos;
enemy.localPosition = new Vector3(0,0,0);
}

/// <summary>
/// Puts t0 in a random slot among the first three and t1 in the next slot, wrapping from 2 to 0, so
/// the two clones never share a slot.
/// </summary>
public void createdouble()
{
item = getrandom(0,3);
mypos = pos[item];
enemy = Instantiate( t0 ,new Vector3(0,0,0),Quaternion.Euler(0,0,0));
enemy.gameObject.SetActive(true);
enemy.parent = mypos;
enemy.localPosition = new Vector3(0,0,0);

if(item>=2)item = 0;
else item ++;

mypos = pos[item];
enemy = Instantiate( t1 ,new Vector3(0,0,0),Quaternion.Euler(0,0,0));
enemy.gameObject.SetActive(true);
enemy.parent = mypos;
enemy.localPosition = new Vector3(0,0,0);
}

/// <summary>
/// Integer Random.Range excludes b, so getrandom(0,2) returns only 0 or 1.
/// </summary>
public int getrandom (int a, int b) {
return Random.Range( a, b);
}

}
