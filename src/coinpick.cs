/*
 * Collects a pickup when the collider named Bip01 enters its trigger: it raises the shared
 * g1updaterscript.coincount, shows the total in coinscore, hides the pickup and plays clip a.
 */
using UnityEngine;

public class coinpick : MonoBehaviour{
public Collider mycollider;
public Renderer myrenderer;
public AudioClip a;
public AudioSource caudio;
public GUIText coinscore;
void Start () {
mycollider = GetComponent (typeof(Collider)) as Collider;
myrenderer = GetComponent (typeof(Renderer)) as Renderer;
caudio = GetComponent (typeof(AudioSource)) as AudioSource;
}

void OnTriggerEnter( Collider other) {
if(other.name=="Bip01")
{
// The pickup counts only if the entering collider sits at a smaller z than the pickup; entry from
// the far side is ignored.
if(other.transform.position.z < transform.position.z )
{
g1updaterscript.coincount++;
coinscore.text = "Meat :" + g1updaterscript.coincount;
// Disabling the collider stops further trigger events, so each pickup is counted once.
mycollider.enabled = false;
myrenderer.enabled = false;
caudio.PlayOneShot(a);
}
}
}
}
