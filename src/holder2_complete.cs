/*
 * Spawns enemies into holder slots on Start: with a 2 in 5 chance it first places a reversed
 * attacker, then it always places a copy of t0. Both spawn methods overwrite the shared mypos and
 * enemy fields, so afterwards they point to the t0 copy.
 */
using UnityEngine;

[System.Serializable]
 public class holder2_complete : MonoBehaviour {
	
	public Transform[] threelaned = new Transform[5];
	public Transform[] a = new Transform[5];
	public Transform[] armours = new Transform[8];
	public Transform[] pos = new Transform[3];
	public Transform mypos;
	public Transform t0,t1,t2,t3;
	public Transform attacker;
	public int focus;
	public int i,item,rand,iteme,itemo1,itemo2;
	public int gap;
	public float xpos;
	public Transform enemy;
	public Transform ob1,ob2,leftob,rightob;
	public int holderpositions;

	 /// <summary>
	 /// Maps a roll of 0–64 to an index: 0–9 gives 0, 10–35 gives 1, 36–45 gives 2, 46–64 gives 3.
	 /// </summary>
	 public virtual int random() {
			rand = Random.Range(0,65);
	 	if(rand<10) 		item =0;
	 	else if(rand <=35)	item =1;
	 	else if(rand<= 45)	item =2;
	 	else if(rand<=65)	item=3;
		else 				item =4;
		return item;
	}
	
	
	public virtual void Start () 
	{
		holderpositions = 1;
		// The upper bound is excluded, so the roll is 0–4, and only 0 or 1 passes.
		if(getrandom(0,5)<2)
			getandcreateattacker();
		create();
	}
	public virtual void create ()
	{
			// With holderpositions at 1 the range is 0 to 0, so this is always pos[0].
			mypos = pos[getrandom(0,holderpositions)];
			enemy  = Instantiate(t0, new Vector3(0,0,0), Quaternion.Euler(0,0,0));
			enemy.gameObject.active =true;

			// Parenting keeps the world position, so localPosition is then reset to snap the enemy
			// onto the slot.
			enemy.parent = mypos;
			enemy.localPosition = new Vector3(0,0,0);
		}
		
	public virtual int getrandom(int a,int b)
	{
		return Random.Range(a,b);
	}
	public virtual void getandcreateattacker()
	{
    		// Range(0,1) yields only 0, so a[0] is always used.
    		item = getrandom(0,1);
			attacker = a[item];
			// Picks slot 1 or 2, never the slot 0 that create uses.
			mypos = pos[getrandom(1,3)];
			enemy  = Instantiate(attacker, new Vector3(0,0,0), Quaternion.Euler(0,180,0));
			enemy.gameObject.active =true;
			enemy.parent = mypos;
			enemy.localPosition = new Vector3(0,0,1);
	}
}
