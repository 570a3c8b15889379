/*
 * When the holder starts, it spawns one item into a random slot. The item is normally a weighted
 * pick from ne, replaced by coins one time in five. An attacker may also be added in a separate
 * slot; doing so sets RStatus.archerer, so later holders that check the flag skip theirs.
 */
using UnityEngine;

[System.Serializable]
public class holder1 : MonoBehaviour
{
	public Transform[] e = new Transform[6];
	public Transform[] ne = new Transform[6];
	public Transform[] a = new Transform[5];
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
		// rand runs 0..99, so item 0 covers 10 values, 1 covers 26, 2 covers 10, 3 covers 20, 4
		// covers 31 and 5 covers the last 3 (97..99).
		rand = Random.Range (0, 100);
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
						if (rand <= 96) {
							item = 4;
						} else {
							item = 5;
						}
					}
				}
			}
		}
		return item;
	}
	
	public virtual void Start ()
	{
		holderpositions=3;
		getNE ();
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
		// Only 0 and 1 out of twenty values pass, about a 10% chance.
		if (getrandom(0,20)<=1 && RStatus.makesides==true && RStatus.archerer==false)
		{
			getandcreateattacker();
			RStatus.archerer=true;
		}
		create ();
	}
	
	public virtual void getNE ()
	{
		item = random ();
		t0 = this.ne [item];
	}
	
	public virtual void getE ()
	{
		item = random ();
		t1 = this.e [item];
	}
	
	public virtual void getArmour ()
	{
		t0 = this.coins;
	}
	
	public virtual void create ()
	{
		// With holderpositions 3 the slot is one of pos[0..2], which leaves pos[3] and pos[4] for
		// the attacker.
		mypos = this.pos [getrandom (0, holderpositions)];
		enemy = Instantiate (t0, new Vector3 (0, 0, 0), Quaternion.Euler (0, 180, 0));
		enemy.gameObject.active = true;
		enemy.parent = mypos;
		enemy.localPosition = new Vector3 (0,0,0);
	}
	
	public virtual int getrandom (int a, int b)
	{
		return Random.Range (a, b);
	}

	public virtual void getandcreateattacker ()
	{
		// Random.Range(0,1) returns 0, so a[0] is the prefab used.
		item=getrandom(0,1);
		attacker = this.a [item];
		mypos = this.pos [getrandom(3,5)];
		enemy = Instantiate (attacker, new Vector3 (0, 0, 0), Quaternion.Euler (0, 180, 0));
		enemy.gameObject.active = true;
		enemy.parent = mypos;
		enemy.localPosition = new Vector3 (0,0,1);
	}
		
	
	public virtual void Main ()
	{
	}
}
