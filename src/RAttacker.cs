/*
 * Controls an archer enemy that waits in its "ready" pose and looks up the hero's chest target
 * under the player. When a collider named "Bip01 Pelvis" enters its trigger, it turns its own
 * collider off, faces the target and plays its attack. The bow sound plays after 0.4 s and the
 * weapon is spawned after another 0.2 s. A collider whose name starts with "fly" makes it play its
 * death only once it has fired. Destroying it clears RStatus.archerer.
 */
using System.Collections;
using UnityEngine;

public class RAttacker : MonoBehaviour {

public Transform child;
public Transform weapon;
public Transform myweapon;

public Transform target;
public AudioClip sstring;
public Transform player;
public AudioClip sDie;
public AudioClip sarrowhit;
public bool fired = false;
public Animation canimation;
public AudioSource caudio;
public void Start()
	{
		canimation=(Animation)child.GetComponent(typeof(Animation));
		caudio=(AudioSource)this.GetComponent(typeof(AudioSource));
		canimation.Play("ready");

		// If any of the three named children is missing, the next Find call runs on null and
		// throws.
		target=player.Find("outer").Find("hero").Find("chesttarget");
	}

	public IEnumerator OnTriggerEnter(Collider o)
	{
		if(o.name=="Bip01 Pelvis"){
			
		((Collider)GetComponent(typeof(Collider))).enabled=false;
		transform.LookAt(target);
		if(gameObject.name=="OrcArcher(Clone)"||gameObject.name=="OrcArcher1(Clone)")
		canimation["Attack"].speed=2;
		else
		canimation["Attack"].speed=1;
		canimation.Play("Attack");
		yield return new WaitForSeconds(0.4f);
		((AudioSource)GetComponent(typeof(AudioSource))).PlayOneShot(sstring);
		// Together with the earlier wait, the weapon spawns 0.6 s after the attack animation
		// starts.
		yield return new WaitForSeconds(0.2f);
		fireweapon();
		}
		if (o.name.StartsWith("fly")) {
			if(fired){
			canimation.Play("die");
			caudio.PlayOneShot(sarrowhit);
			caudio.PlayOneShot(sDie);}
		}
	}	

	public void fireweapon() {
		fired=true;
		// The copy starts 3 units above the archer and 2 units back along world z, with no
		// rotation, until LookAt aims it.
		myweapon = Instantiate(weapon, new Vector3(transform.position.x, transform.position.y + 3, transform.position.z - 2),Quaternion.Euler(0, 0, 0));
		myweapon.gameObject.active = true;
		myweapon.LookAt(target);
		// Setting the parent keeps the copy's world position but makes it move with the player
		// afterwards.
		myweapon.parent = player;
	}

	public void OnDestroy() {
		RStatus.archerer = false;
	}

}
