/*
 * Moves a projectile forward along its own facing each frame while holding its world x, and
 * destroys it after a delay. Objects named as arrows or daggers raise the shared speed once and
 * last four seconds; others last one second. A hit on the pelvis collider during play sends it
 * back toward its spawn point.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class flyarrow : MonoBehaviour
{
    
    public int speed;
    public float px;
    public Vector3 startpos;
    public AudioSource caudio;                
    public AudioClip sdefelect;

    public Transform spark;
    public Transform spark1;
    
    public GameObject gamebuttons;



    

    public virtual IEnumerator Start()
    {
        startpos = transform.position;
        caudio = (AudioSource) GetComponent(typeof(AudioSource));
        
        // Read before increase() runs, so this projectile keeps the old value and only later ones
        // are faster; the int cast truncates, so 20.5 gives 20.
        speed = (int)RStatus.arrowspeed;

        px = transform.position.x;

        if (gameObject.name.StartsWith("flyArrow") || gameObject.name.StartsWith("flyDagger"))
        {
            increase();
            
            yield return new WaitForSeconds(4f);
            Destroy(gameObject);
        }
        else
        {
            yield return new WaitForSeconds(1f);
            Destroy(gameObject);
        }
    }

    public virtual void Update()
    {

        if (((px - transform.localPosition.x) > 0.1f || (px - transform.localPosition.x) < -0.1f))
        
        {
            transform.position = new Vector3(px, transform.position.y, transform.position.z);
        }
        transform.Translate( Vector3.forward * Time.deltaTime * speed);
        
        px = transform.position.x;
        
    }

    public virtual void increase()
    {
        // Capped: from 34.5 one call reaches 35, and later calls change nothing.
        if (RStatus.arrowspeed < 35) RStatus.arrowspeed += 0.5f;
    }

    public virtual void OnTriggerEnter(Collider o)
    {
        if (o.name == "Bip01 Pelvis" && RStatus.playing)
        {
            caudio.PlayOneShot(sdefelect);
			
            speed = 45;

            // Once it faces the spawn point, Update's forward motion carries it back there at the
            // raised speed; clearing the parent makes that motion independent of any former
            // parent.
            transform.LookAt(startpos);

            transform.parent = null;
			


        
        }
    }
}
