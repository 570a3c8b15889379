/*
 * On Start, this picks a[0] or a[1] and spawns two copies of it into two of three holders, leaving
 * the third holder empty.
 */
using UnityEngine;

public class waterholdertwin : MonoBehaviour {
	public	Transform[] a= new Transform[5];
	public	Transform[] pos= new Transform[5];
	public	Transform mypos1;
	public	Transform mypos2;
	public	Transform t0;
	public	Transform t1;
	public	Transform t2;
	public	Transform t3;
	public	Transform attacker;
	public	int focus;
	public	int emptypos;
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
		getNEdouble ();
		createdouble();
	}
	public virtual void getNEdouble(){
		item = getrandom (0, 2);
		t0  = a [item];
		// Both slots take the same index, so the two spawned copies always come from one prefab.
		t1 = a [item];
	}
	public virtual void createdouble(){
		// emptypos names the holder left out: 0 fills pos[1] and pos[2], 1 fills pos[0] and
		// pos[2], and 2 fills pos[0] and pos[1].
		emptypos=getrandom(0,3);
		if (emptypos == 0) {
			mypos1 = pos [1];
			mypos2 = pos [2];
		} else if(emptypos==1){
			mypos1 = pos [0];
			mypos2 = pos [2];
		}else{
			mypos1 = pos [0];
			mypos2 = pos [1];
		}
		enemy = Instantiate (t0, new Vector3(0, 0, 0), Quaternion.Euler (0, 0, 0)); 
		enemy.gameObject.active = true; 
		enemy.parent = mypos1;
		enemy.localPosition=new Vector3(0,0,0);
		// enemy is reassigned here, so afterwards it refers only to the second copy.
		enemy = Instantiate (t1, new Vector3(0, 0, 0), Quaternion.Euler (0, 0, 0)); 
		enemy.gameObject.active = true; 
		enemy.parent = mypos2;
		enemy.localPosition=new Vector3(0,0,0);
	}
	public virtual int getrandom(int a, int b){
		return Random.Range (a, b);
	}
	public virtual void  Main (){
	}
}
