/*
 * On Start, this instantiates a[0] or a[1] at random under holder pos[0] and zeroes its local
 * position.
 */
using UnityEngine;

public class watersingle : MonoBehaviour {
	public	Transform[] a= new Transform[5];
	public	Transform[] pos= new Transform[5];
	public	Transform mypos1;
	public	Transform t0;
	public	int item;
	public	Transform enemy;
	public virtual void Start (){
		getNE ();
		create();
	}
	public virtual void getNE(){
		// Random.Range with integer bounds excludes the upper bound, so item is 0 or 1.
		item = getrandom (0, 2);
		t0  = a [item];
	}
	public virtual void create(){
		mypos1 =pos [0];
		enemy = Instantiate (t0, new Vector3(0, 0, 0), Quaternion.Euler (0, 0, 0)); 
		enemy.gameObject.active = true; 
		enemy.parent = mypos1;
		enemy.localPosition=new Vector3(0,0,0);
	}
	public virtual int getrandom(int a, int b){
		return Random.Range (a, b);
	}
	public virtual void  Main (){
	}
}
