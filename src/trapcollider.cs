/*
 * When an object named "Bip01" enters this trigger while g1ponmenu.playing is set, this plays the
 * hit and cry sounds, clears g1ponmenu's playing and first flags, and plays this object's "Up
 * Down" animation; later entries do nothing until playing is set again.
 */
using UnityEngine;

public class trapcollider : MonoBehaviour {
	public	AudioClip crySound;
	public	AudioClip hitSound;
	public	Transform ob2;
	public	Transform  Achilles;
	public	Transform  Achillesouter;
	public	Transform blood;
	public	AudioSource caudio;
	public	Animation canimation;
	public	Animation achillesanimation;
	public virtual void OnTriggerEnter(Collider other){
		Debug.Log("TRIGGER "+gameObject.name+" with "+other.gameObject.name);
		if (other.gameObject.name=="Bip01"){
			if(g1ponmenu.playing)
			{
				// Animation components are fetched at trigger time, and Achilles' animation is
				// fetched only when Achilles is assigned.
				canimation=(Animation)GetComponent(typeof(Animation));
				if(Achilles!=null)
					achillesanimation=(Animation)Achilles.GetComponent(typeof(Animation));
				caudio.volume=1;
				caudio.PlayOneShot(hitSound);
				caudio.PlayOneShot(crySound);
				g1ponmenu.playing=false;
				g1ponmenu.first=false;
				Debug.Log("Die ");
				canimation.Play("Up Down");
				if(Achilles!=null){
					// Blood is spawned at Achilles and destroyed after half a second, while the
					// death clip cross-fades over one second.
					ob2=Instantiate(blood,Achilles.transform.position,Quaternion.Euler(0, .2f , 0));
					ob2.gameObject.active=true;
					Destroy(ob2.gameObject, 0.5f);
					achillesanimation.CrossFade("death",1);
				}
			}
		}
	}
	public virtual void  Main (){
	}
}
