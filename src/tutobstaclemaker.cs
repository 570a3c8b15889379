/*
 * When the pelvis enters the trigger, this spawns a random obstacle from sample[0..2] ahead of the
 * trigger and parents it under exit.
 */
using UnityEngine;

public class tutobstaclemaker : MonoBehaviour {
	public	Transform[] sample= new Transform[4];
	public	int item;
	public	Transform t0;
	public	Transform obstacle;
	public	Transform player;
	public	Transform exit;
	public	int sidetrack;
	public virtual void Start (){
		item = 0;
		sidetrack = 4;
	}
	public virtual void OnTriggerEnter(Collider o){
		if (o.name == "Bip01 Pelvis") {
			item = getrandom (0, 3);
			// getrandom(-1,2) returns -1, 0 or 1, so sidetrack stays at ±4: for example 4 times -1
			// gives -4, and 0 is reset to 4.
			sidetrack*= getrandom(-1,2);
			if (sidetrack==0)
				sidetrack = 4;
			t0 = sample [item]; 
			// The CounterHolder object spawns the obstacle at x = sidetrack, 35 units ahead; any
			// other object spawns it in the player's lane, 10 units ahead.
			if (gameObject.name !="CounterHolder")
				obstacle = Instantiate (t0, new Vector3 (player.transform.position.x, 0, transform.position.z + 10), Quaternion.Euler (0, 180, 0));
			else
				obstacle = Instantiate (t0, new Vector3 (sidetrack, 0, transform.position.z + 35), Quaternion.Euler (0, 180, 0));
			obstacle.gameObject.active = true;
			obstacle.parent=exit.transform;
		}
	}
	public virtual int getrandom(int a, int b){
		return Random.Range (a, b);
	}
	public virtual void  Main (){
	}
}
