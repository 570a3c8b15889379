/*
 * Controls the player character's switch between the home menu and a run, using static flags that
 * other scripts share. A single new touch while at home moves to the back camera, resets score and
 * coins, starts the run animation and sets forward speed. While first and playing are both true,
 * Update moves the character forward each frame. When backhomeswitch is set, Update returns the
 * character and cameras to the home state, saves scores to PlayerPrefs and calls Launch on the
 * current Android activity.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class g1ponmenu : MonoBehaviour
{
    public Transform camfront;
    public Transform camback;

    [System.NonSerialized]
    public static bool first;
    [System.NonSerialized]
    public static bool playing;
    [System.NonSerialized]
    public static bool clearing;
    [System.NonSerialized]
    public static bool home;
    [System.NonSerialized]
    public static bool backhomeswitch;

    [System.NonSerialized]
    public static bool starting;
    

    public Transform Eric;
    public Transform pelvis;
    Transform thisTransform;
    public int forwardSpeed;
    public int forwardSpeedBackup;

    public Animation ericanimation;
    public Collider pelviscollider;

    public float speed;

    /// <summary>
    /// Default for speed; a value saved in the inspector replaces it when the component loads.
    /// </summary>
    public g1ponmenu()=> speed=0.1f;

    public virtual IEnumerator MoveObject(Transform thisTransform, Vector3 startPos, Vector3 endPos, float time)
    {
        // Progress grows by deltaTime divided by time, so with time 2 it reaches 1 after about two
        // seconds; Lerp clamps any overshoot on the last frame to endPos.
        float progress = 0;
        float rate = 1.0f / time;
        while (progress < 1.0f)
        {
            progress += Time.deltaTime * rate;
            thisTransform.position = Vector3.Lerp(startPos, endPos, progress);
            yield return null;
        }
    }

    public virtual void RotateObject(Transform thisTransform, Vector3 startPos, Vector3 endPos, float time)
    {
        float progress = 0;
        float rate = 1.0f / time;
        while (progress < 1.0f)
        {
            progress += Time.deltaTime * rate;

        }
    }

    public virtual void Start()
    {
        ericanimation = (Animation)Eric.GetComponent(typeof(Animation));
        pelviscollider = (Collider)pelvis.GetComponent(typeof(Collider));
        forwardSpeedBackup = 10;
        forwardSpeed = forwardSpeedBackup;
        ericanimation.Play("idle");
        ericanimation.CrossFadeQueued("idle B", 1.0f);
        playing = false;
        first = false;
        camfront.gameObject.active = true;
        home = true;
    }

    public virtual void Update()
    {
		
		
        // Reset at the start of every Update, so clearing stays true only from the starting tap
        // until this script's next Update.
        clearing = false;

        if (backhomeswitch)
        {
            backhomeswitch = false;
            pelviscollider.enabled = true;
            this.gameObject.transform.position = new Vector3(0, 0, -1);
            // Forward speed drops to 0 while forwardSpeedBackup keeps 10, which the next starting
            // tap copies back.
            forwardSpeed = 0;
            ericanimation.Play("idle");
            ericanimation.CrossFadeQueued("idle B", 1.0f);
            camfront.gameObject.active = true;
            camback.gameObject.active = false;
            first = false;
            home = true;


        	PlayerPrefs.SetInt("This_Score",g1updaterscript.score);
			PlayerPrefs.SetInt("This_Coin_Score",g1updaterscript.coincount);
        	// Total_Coin accumulates across runs, while High_Score is replaced only by a strictly
        	// higher score.
        	PlayerPrefs.SetInt("Total_Coin",PlayerPrefs.GetInt("Total_Coin",0)+g1updaterscript.coincount);
        	
        	if(g1updaterscript.score>PlayerPrefs.GetInt("High_Score",0)){
	        		PlayerPrefs.SetInt("High_Score",g1updaterscript.score);
        	}
        	
			
			
			
	        // Fetches the current activity through the UnityPlayer class and calls its Java method
	        // Launch; both JNI wrappers are disposed afterwards.
	        AndroidJavaClass tapPunchPage = new AndroidJavaClass("com.unity3d.player.UnityPlayer");

        	AndroidJavaObject activityObj = tapPunchPage.GetStatic<AndroidJavaObject>("currentActivity");
		
			activityObj.Call("Launch");
			activityObj.Dispose();
			tapPunchPage.Dispose();
			
			

        }

        if (Input.touchCount == 1)
        
        {
            // Needs exactly one touch in its Began phase while at home and not yet started, so
            // taps during a run are ignored.
            if (Input.GetTouch(0).phase == TouchPhase.Began && !first && home)
            {
                starting = true;
                camfront.gameObject.active = false;
                camback.gameObject.active = true;
                Debug.Log("switch cam");

                this.gameObject.transform.position = new Vector3(0, 0, -1);
                forwardSpeed = forwardSpeedBackup;
                g1updaterscript.score = 0;
                g1updaterscript.coincount = 0;
                first = true;
                playing = true;
                home = false;
                clearing = true;
                g1updaterscript.water = false;
                g1updaterscript.swimming = false;
                ericanimation.CrossFade( "run",  0);
                
                

            }
        }
        if (first && playing)
            this.transform.Translate(Vector3.forward * Time.deltaTime * forwardSpeed);
    }
}
