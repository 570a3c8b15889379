/*
 * When an object named "Bip01" hits this trigger while g1ponmenu.playing is set, it plays crySound
 * at full volume and clears the g1ponmenu playing and first flags. It also cross-fades Achilles to
 * "dead B" over one second.
 */
using UnityEngine;

[System.Serializable]
 public class obstaclecollider : MonoBehaviour {
 	
 	public AudioClip crySound ;
	public Transform Achilles ;
	public Transform Achillesouter ;
	public AudioSource caudio;
	public Animation achillesanimation ;
	 public virtual void OnTriggerEnter (Collider other) {
					print("TRIGGER "+ gameObject.name + " with " +other.gameObject.name);
					// Because playing is cleared below, later hits do nothing until something sets
					// it again.
					if(other.gameObject.name =="Bip01" && g1ponmenu.playing){
						caudio = (AudioSource)GetComponent(typeof(AudioSource));
						// Achilles is optional; when it is null, both this lookup and the
						// cross-fade are skipped.
						if(Achilles != null)
							achillesanimation = (Animation)Achilles.GetComponent(typeof(Animation));
	        			caudio.volume = 1;
						caudio.PlayOneShot(crySound);
							g1ponmenu.playing = false; 	
							g1ponmenu.first =false;
							if(Achilles  != null)
							achillesanimation.CrossFade("dead B",1);
						}
	}
}
