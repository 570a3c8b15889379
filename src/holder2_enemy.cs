/*
 * Spawns one item at start into one of the first three slots. The item is a uniform pick from
 * e[0..4], replaced by coins one time in five. A further 20% roll, taken only when
 * RStatus.makesides is true and archerer is false, also switches to coins, and unlike the first
 * roll it leaves trophyon unchanged.
 */
using UnityEngine;

[System.Serializable]
public class holder2_enemy : MonoBehaviour
{
	public Transform[] e = new Transform[8];
	public Transform[] ne = new Transform[5];
	public Transform coins;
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
	public Transform ob1,ob2,leftob,rightob;
	public int holderpositions;
	
	public virtual int random ()
	{
		// rand runs 0..64, so item 0 covers 10 values, 1 covers 26, 2 covers 10 and 3 covers the
		// remaining 19.
		rand = Random.Range (0, 65);
		if (rand < 10) {
			item = 0;
		} else {
			if (rand <= 35) {
				item = 1;
			} else {
				if (rand <= 45) {
					item = 2;
				} else {
					if (rand <= 65) {
						item = 3;
					} else {
						item = 4;
					}
				}
			}
		}
		return item;
	}
	
	public virtual void Start ()
	{
		holderpositions=3;
		getE ();
		if (getrandom(0,5)<1)
		{
			if (RStatus.groundrunning==false)
			{
				RStatus.trophyon=true;
				getArmour();
			}
			else if (RStatus.groundrunning==true)
			{
				RStatus.trophyon=true;
				getArmour();
			}
		}
		if (getrandom(0,10)<2 && RStatus.makesides==true && RStatus.archerer==false)
		{
			if (RStatus.groundrunning==false)
			{
				getArmour();
			}
			else if (RStatus.groundrunning==true)
			{
				getArmour();
			}
		}
		// Both coin rolls only overwrite t0, so whatever t0 holds at this point is the prefab
		// spawned.
		create ();
	}
	
	public virtual void getNE ()
	{
		item = getrandom(0,5);
		t0 = this.ne [item];
	}
	
	public virtual void getE ()
	{
		item = getrandom(0,5);
		t0 = this.e [item];
	}
	
	public virtual void getArmour ()
	{
		t0 = this.coins;
	}
	
	public virtual void create ()
	{
		mypos = this.pos [getrandom (0, holderpositions)];
		enemy = Instantiate (t0, new Vector3 (0, 0, 0), Quaternion.Euler (0, 180, 0));
		enemy.gameObject.active = true;
		enemy.parent = mypos;
		// Resetting the local position after parenting puts the spawned object exactly on its
		// slot.
		enemy.localPosition = new Vector3 (0,0,0);
	}
	
	public virtual int getrandom (int a, int b)
	{
		return Random.Range (a, b);
	}
	
	public virtual void Main ()
	{
	}
}
