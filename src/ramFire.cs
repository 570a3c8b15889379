/*
 * Runs a repeating ranged attack while a collider named "Achilles" is inside this trigger.
 * OnTriggerEnter counts such colliders, lights the bulb, starts the bar animation and, if
 * StatesCS.alive, fires the first shot. Each fireweapon call spawns a weapon copy and starts
 * startfiringwithagap, which waits and then fires again. That repeats the cycle for as long as
 * targeted is set, the chain's token still equals newrand and the child's archer is not dead.
 * OnTriggerExit hides the visuals only when the count returns to zero.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ramFire : MonoBehaviour
{
    public bool  targeted;
    public bool  attack;
    public Transform weapon;
    public Transform myweapon;
    public Transform  target;
    public AudioClip  sstring;
    public Transform  child;
    public Animation  canimation;
    public Transform  righthand;
    public int  colliders;
    public GameObject  bulb;
    public int  delay;
    public int  newrand;
    public GameObject  bar;
    public Animation  baranim;

    public virtual void  Start ()
    {
        // child must carry an Animation. A delay of 5 plus the 2-second wait in
        // startfiringwithagap spaces shots 7 scaled seconds apart: the first shot fires on entry
        // and the next at 7 s.
        canimation = (Animation) child.GetComponent(typeof(Animation));
        delay = 5;
        colliders = 0;
    }

    public virtual void  OnTriggerEnter ( Collider  o  )
    {
        if(o .name=="Achilles") {
            colliders++;
            bulb.active = true;
            targeted = true;
            // Only the first entering collider starts a firing chain. The token grows by a random
            // step, so any older chain stops at its next check.
            if(StatesCS.alive && colliders == 1) {
                    newrand +=Random.Range(1,50);
                    fireweapon(newrand);
                    bar.active=true;
                    baranim.Play("arrow5s");
            }
        }
    }

    public virtual void  OnTriggerExit ( Collider  o  )
    {
        if(o .name=="Achilles") {
            // The counter lets several "Achilles" colliders overlap the trigger, so leaving with
            // one of them does not stop the attack while another remains.
            colliders--;
            if(colliders==0) {
                targeted = false;
                bulb.active = false;
                baranim.Stop();
                bar.active=false;
            }
        }
    }

    public virtual IEnumerator startfiringwithagap ( int  rand  )
    {
        yield return new WaitForSeconds(delay);
        // All three conditions are checked again after every wait, because the target may have
        // left, a newer chain may have started, or the archer may have died in the meantime.
        if(targeted && rand==newrand && ! ((archer)child.GetComponent(typeof(archer)) ).dead) {
            canimation.Play("Attack");
            canimation.PlayQueued("idle");
            yield return new WaitForSeconds(2);
            if(targeted && rand==newrand && ! ((archer)child.GetComponent(typeof(archer)) ).dead) {
                fireweapon(rand);
                bar.active=true;
                // Stop before Play restarts "arrow5s" from its beginning on every shot.
                baranim.Stop();
                baranim.Play("arrow5s");
            }
        }
    }

    public virtual void  fireweapon ( int  rand  )
    {
        // The identity rotation is replaced at once by LookAt, so the copy faces target from the
        // right-hand position.
        myweapon = GameObject.Instantiate(weapon, righthand.position, Quaternion.Euler(0,0,0));
        myweapon.gameObject.active = true;
        myweapon.LookAt(target);
        // The chain continues only while StatesCS.alive holds, and each call passes the same token
        // on.
        if(StatesCS.alive)
            StartCoroutine_Auto(startfiringwithagap(rand));
    }

    public virtual void  Main ()
    {
    }
}
