/*
 * Spawns obstacles into slots when the holder starts. A holder named with the suffix Single(Clone)
 * clones one random prefab from the first two entries of a into one of the first three pos slots.
 * Any other holder picks two prefabs from all of a and puts them in two different slots among the
 * first three. Each clone is activated, parented to its slot and centred on it.
 */
using UnityEngine;

public class diveholder : MonoBehaviour {
public Transform[] a = new Transform[5];
public Transform[] pos = new Transform[5];

public Transform mypos;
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
public int gap;
public float xpos;
public Transform enemy;
public Transform ob1;
public Transform ob2;

public Transform leftob;
public Transform rightob;
public int holderpositions;

void Start(){
holderpositions = 4;
// holderpositions becomes a.Length, which is 5 unless the inspector resizes a, so getNEdouble can
// draw any index of a.
holderpositions = a.Length;
if(gameObject.name.EndsWith("Single(Clone)"))
{
getNE();
create();
}
else
{
getNEdouble();
createdouble();
}
}
public void getNE(){
item = getrandom(0,2);
t0 = a[item];
}
public void getNEdouble(){
item = getrandom(0,holderpositions);
t0 = a[item];
item = getrandom(0,holderpositions);
t1 = a[item];
}

public void create()
{
mypos = pos[ getrandom(0,3) ];
enemy = Instantiate( t0 ,new Vector3(0,0,0),Quaternion.Euler(0,0,0));
enemy.gameObject.SetActive(true);
enemy.parent = mypos;
enemy.localPosition = new Vector3(0,0,0);
}

public void createdouble()
{
item = getrandom(0,3);
mypos = pos[item];
enemy = Instantiate( t0 ,new Vector3(0,0,0),Quaternion.Euler(0,0,0));
enemy.gameObject.SetActive(true);
enemy.parent = mypos;
enemy.localPosition = new Vector3(0,0,0);

// Steps to the next slot and wraps from 2 to 0 (0 to 1, 1 to 2, 2 to 0), so the second clone never
// shares the first clone's slot.
if(item>=2)item = 0;
else item ++;

mypos = pos[item];
enemy = Instantiate( t1 ,new Vector3(0,0,0),Quaternion.Euler(0,0,0));
enemy.gameObject.SetActive(true);
enemy.parent = mypos;
enemy.localPosition = new Vector3(0,0,0);
}

/// <summary>
/// Integer Random.Range excludes b, so getrandom(0,3) returns 0, 1 or 2.
/// </summary>
public int getrandom (int a, int b) {
return Random.Range( a, b);
}

}
