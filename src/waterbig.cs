/*
 * On Start, this picks one of the prefabs a[0..2] and instantiates it at the local origin of a
 * random holder, pos[0] or pos[1].
 */
using UnityEngine;

public class waterbig : MonoBehaviour {
	public	Transform[] a= new Transform[5];
	public	Transform[] pos= new Transform[5];
	public	Transform mypos;
	public	Transform t0;
	public	Transform t1;
	public	Transform t2;
	public	Transform t3;
	public	Transform attacker;
	public	int focus;
	public	int i;
	public	int item;
	public	int rand;
	public	int iteme;
	public	int itemo1;
	public	int itemo2;
	public	int gap;
	public	float xpos;
	public	Transform enemy;
	public	Transform ob1;
	public	Transform ob2;
	public	Transform leftob;
	public	Transform rightob;
	public	int holderpositions;
	public virtual void Start (){
		holderpositions = 2;
		getNE ();
		create();
	}
	public virtual void getNE(){
		item = getrandom (0, 3);
		t0 = a [item];
	}
	public virtual void create(){
		// Because holderpositions is 2 and the upper bound is exclusive, only pos[0] and pos[1]
		// can be chosen.
		mypos = pos [getrandom (0, holderpositions)];
		enemy = Instantiate (t0, new Vector3(0, 0, 0), Quaternion.Euler (0, 0, 0)); 
		enemy.gameObject.active = true; 
		enemy.parent = mypos;
		// Parenting keeps the world position from the spawn at the origin, so the local position
		// is zeroed to place the copy on its holder.
		enemy.localPosition=new Vector3(0,0,0);
	}
	public virtual int getrandom(int a, int b){
		return Random.Range (a, b);
	}
	public virtual void  Main (){
	}
}
