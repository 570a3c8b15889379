/*
 * Makes a soldier start running after 4 seconds plus a short random delay, at a speed tied to the
 * same random value. Each frame it snaps the x position back near zero whenever it drifts outside
 * ±0.7.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class s1soldierrun : MonoBehaviour
{
    public float  n;
    public float  speed;
    public bool  run;
    public Animation  canimation;

    public virtual IEnumerator Start ()
    {
        canimation = (Animation) gameObject.GetComponent(typeof(Animation));
        // With integer arguments the upper bound is excluded, so n is 3, 4 or 5. For n=3 the extra
        // delay is 0.667 s and the speed 0.833; for n=5 they are 0.4 s and 0.7.
        n =Random.Range(3,6);
        yield return new WaitForSeconds(4);
        yield return new WaitForSeconds(1/n*2);
        canimation.Play("Run");
        run = true;
        speed =1/n +0.5f;
        run = true;
    }

    public virtual void Update ()
    {
        if(run)
            transform.Translate(Vector3.forward*Time.deltaTime*speed);
        if(transform.position.x <-0.7f ||transform.position.x >0.7f) {
            Vector3 position =transform.position;
            position.x = -0.001f;
            transform.position = position;
        }
    }

    public virtual void  Main ()
    {
    }
}
