/*
 * Resolves a hero's contact with an enemy in a single trigger event. When the hero's "Bip01"
 * collider enters during play, this object disables its own collider so the contact is handled
 * once. If the hero is not playing "attack 4" and this enemy was not killed, the game ends: sounds
 * play, the game GUI switches to the game-over GUI with score and coins, the hero dies, this enemy
 * plays attack and victory clips, and blood spawns 0.3 s later. If the hero is attacking, this
 * enemy plays its death clip and is thrown forward and sideways.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class spartancolider : MonoBehaviour
{
    public AudioClip mancry;
    public AudioClip  dagger;
    public Transform  gameovergui;
    public GUIText  thisscore;
    public GUIText  thiscoin;
    public Transform  gamegui;
    public Transform  hero;
    public Transform  blood;
    public bool  killed;
    public Collider  mycollider;
    public Animation  heroanimation;
    public AudioSource  caudio;
    public Animation  canimation;

    public virtual void  Start ()
    {
        killed = false;
        // Start needs a Collider, AudioSource and Animation on this object and an Animation on
        // hero.
        mycollider = (Collider) GetComponent(typeof(Collider));
        heroanimation = (Animation) hero.GetComponent(typeof(Animation));
        caudio = (AudioSource) GetComponent(typeof(AudioSource));
        canimation = (Animation) GetComponent(typeof(Animation));
    }

    public virtual IEnumerator MoveObject ( Transform  thisTransform , Vector3  startPos , Vector3  endPos , float  time  )
    {
        float i = 0;
        // Same interpolation as a clamped lerp. With time 0.1 the move completes within a few
        // frames.
        float  rate = 1/time;
        while(i < 1) {
            {
                i += Time.deltaTime * rate;
                thisTransform.position = Vector3.Lerp(startPos, endPos, i);
            }
            yield return null;
        }
    }

    /// <summary>
    /// Declared as IEnumerator so the game-over branch can wait before spawning blood.
    /// </summary>
    public virtual IEnumerator OnTriggerEnter ( Collider  other  )
    {
        Debug.Log("TRIGGER "+gameObject.name+" with "+other.gameObject.name);
        if((other .gameObject.name=="Bip01") && g1ponmenu.playing) {
            // This runs whatever the outcome, so any later entry into this trigger is ignored.
            mycollider.enabled=false; //disable
            if(killed == false && ! heroanimation.IsPlaying("attack 4")) {
                caudio.volume = 1;
                caudio.PlayOneShot(dagger);
                caudio.PlayOneShot(mancry);
                // Clearing playing also makes every other check of g1ponmenu.playing fail, so a
                // second enemy cannot end the game again.
                g1ponmenu.playing = false;
                gameovergui.gameObject.active=true;
                gamegui.gameObject.active=false;
                thisscore.text ="Score: "+g1updaterscript.score;
                thiscoin.text ="Coins: "+g1updaterscript.coincount;
                heroanimation.Play("dead B");
                canimation.Play("attack");
                canimation.PlayQueued("victory");
                canimation.CrossFadeQueued("idlebattle",0.2f);
                yield return new WaitForSeconds(0.3f);
                // The blood is placed at height 1 under this enemy and turned 270 degrees about
                // the y axis.
                Transform spawnblood = Instantiate(blood, new Vector3(transform.position.x,1,transform.position.z),Quaternion.Euler(0,270,0));
                spawnblood.gameObject.active = true;
            }else if(heroanimation.IsPlaying("attack 4")) {
                killed = true;
                caudio.volume = 1;
                canimation.Play("diehard");
                // Integer Range(0,2) returns 0 or 1, so each side is equally likely. Either way
                // the enemy moves 20 units along z and 3 along x in 0.1 s.
                if(Random.Range(0,2)==0 )
                    StartCoroutine_Auto(MoveObject (transform, transform.position, new Vector3(transform.position.x+3,transform.position.y,transform.position.z+20), 0.1f));
                else
                    StartCoroutine_Auto(MoveObject (transform, transform.position, new Vector3(transform.position.x-3,transform.position.y,transform.position.z+20), 0.1f));
            }
        }
    }

    public virtual void  Main ()
    {
    }
}
