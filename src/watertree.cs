/*
 * On Start, this instantiates a[0] under holder pos[0] or pos[1], mirroring the copy on x when it
 * goes into pos[1].
 */
using UnityEngine;

public class watertree : MonoBehaviour {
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
		// The upper bound is exclusive, so getrandom(0,1) always yields 0 and t0 is always a[0].
		item = getrandom (0, 1);
		t0 = a [item];
	}
	public virtual void create(){
		// item is reused here for the holder index, overwriting the prefab index.
		item = getrandom(0, holderpositions);
		mypos = pos [item];
		enemy = Instantiate (t0, new Vector3(0, 0, 0), Quaternion.Euler (0, 0, 0)); 
		enemy.gameObject.active = true; 
		enemy.parent = mypos;
		enemy.localPosition=new Vector3(0,0,0);
		// x scale is set to -1 rather than negated, so the copy in pos[1] is mirrored whatever its
		// prefab's x scale.
		if (item == 1) {
			Vector3 scale = enemy.transform.localScale;
			scale.x=-1;
			enemy.transform.localScale = scale;
		}
	}
	public virtual int getrandom(int a, int b){
		return Random.Range (a, b);
	}
	public virtual void  Main (){
	}
}
