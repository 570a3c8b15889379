/*
 * Turns single-finger swipes into lane changes, jumps and attacks while a run is active. Update
 * reads only the first touch: Began records the start point and clears the per-touch flags, Moved
 * acts once the finger passes 50 pixels, and Ended acts on release past 30 pixels if nothing acted
 * yet. left, right, up and down each set invalid, and moving when they act, so one touch produces
 * at most one action. They refuse during slow-motion attack or while another gesture's tutorial
 * prompt waits. Lane changes run through the MoveObject coroutine.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
[System.Serializable]
public class Rgesturedetection : MonoBehaviour
{
    /// <summary>
    /// Screen position, in pixels, where the current touch began; every swipe distance is measured
    /// from it.
    /// </summary>
    public Vector2 startPos;
     public float speed = 1f;
    /// <summary>
    /// Start overwrites these with fixed values; minSwipeDistance (50) applies while the finger
    /// moves and minSwipeDistance1 (30) on release.
    /// </summary>
    public float comfortZoneVerticalSwipe;
    public float comfortZoneHorizontalSwipe;
    public float minSwipeDistance;
    public float comfortZoneVerticalSwipe1;
    public float comfortZoneHorizontalSwipe1;
    public float minSwipeDistance1;
    /// <summary>
    /// Absolute horizontal and vertical travel of the touch, compared to tell sideways swipes from
    /// vertical ones; the versions ending in 1 hold the same for the release check.
    /// </summary>
    public float xdisp;
    public float ydisp;
    public float xdisp1;
    public float ydisp1;
    /// <summary>
    /// Set when an action fires and cleared only at the next touch Began, so holding the finger
    /// down cannot trigger a second action.
    /// </summary>
    public bool moving;
    /// <summary>
    /// Set by every action method, even when the action is refused, so the release check does not
    /// act again for the same touch.
    /// </summary>
    public bool invalid;
    /// <summary>
    /// Marks that the Moved check has already classified this touch, so that check runs once per
    /// touch.
    /// </summary>
    public bool inside;
    public Transform hero;
   public AudioClip attackSound;
    public AudioClip jumpSound;
    public bool first;
    public Transform outer;
    public Animation heroanimation;
    public Animation cambackanimation;
    public Animation outeranimation;
   public AudioSource caudio;
    public GameObject countertut;
    public GameObject attacktut;
    public GameObject jumptut;
    public GameObject movetut;
    /// <summary>
    /// True moves one lane of 1.5 units right, false left, over 0.1 s.
    /// </summary>
    public virtual void updateSwipe(bool right)
    {
        if (right)
        {
            StartCoroutine(MoveObject(transform, new Vector3(transform.position.x, transform.position.y, transform.position.z), new Vector3(transform.position.x +1.5f, transform.position.y, transform.position.z), 0.1f));
            if(RStatus.diving)
            outeranimation.Play("diveright");
        }
        else
        {
            StartCoroutine(MoveObject(transform, new Vector3(transform.position.x, transform.position.y, transform.position.z), new Vector3(transform.position.x - 1.5f,transform.position.y, transform.position.z), 0.1f));
            if (RStatus.diving)
                outeranimation.Play("diveleft");
        }
    }
    /// <summary>
    /// Same interpolation as MoveObject: each frame i grows by deltaTime / time, and Vector3.Lerp
    /// clamps its factor, so the object ends exactly at endPos.
    /// </summary>
    public virtual IEnumerator jumpObject(Transform thisTransform, Vector3 startPos, Vector3 endPos, float time)
    {
        float i = 0;
        float rate = 1 / time;
        while (i < 1)
        {
            i += Time.deltaTime * rate;
            thisTransform.position = Vector3.Lerp(startPos, endPos, i);
            yield return null;
        }
    }
    /// <summary>
    /// Moves linearly from startPos to endPos over about time seconds; e.g. time 0.1 gives rate 10,
    /// so at 60 fps i grows by about 0.167 a frame and the move ends after about six frames.
    /// </summary>
    public virtual IEnumerator MoveObject(Transform thisTransform, Vector3 startPos, Vector3 endPos, float time)
    {
        float i = 0;
        float rate = 1 / time;
        while (i < 1)
        {
            i += Time.deltaTime * rate;
            thisTransform.position = Vector3.Lerp(startPos, endPos, i);
            yield return null;
        }
    }
    /// <summary>
    /// Fixes the swipe thresholds in pixels, finds the hero and its Animation, and caches the
    /// Animation on outer and this object's AudioSource.
    /// </summary>
    public virtual void Start()
    {
        xdisp = 0;
        ydisp = 0;
        xdisp1 = 0;
        ydisp1 = 0;
        comfortZoneVerticalSwipe= 50;
        comfortZoneHorizontalSwipe = 66;
        minSwipeDistance = 50;
        comfortZoneVerticalSwipe1 = 50;
        comfortZoneHorizontalSwipe1 = 50;
        minSwipeDistance1 = 30;
        calibratehero();
        outeranimation = outer.GetComponent("Animation") as Animation;
        caudio= GetComponent("AudioSource") as AudioSource;
    }
    /// <summary>
    /// The cached Animation belongs to whichever child of outer was named hero when this ran; jump
    /// and attack checks read it.
    /// </summary>
    public virtual void calibratehero()
    {
        hero = outer.Find("hero");
        heroanimation = hero.GetComponent("Animation") as Animation;
    }
    /// <summary>
    /// Repeats that lookup 0.5 s later through calibrateheroin5.
    /// </summary>
    public virtual void calibrateheroinabit()
    {
        StartCoroutine(calibrateheroin5());
    }
    public virtual IEnumerator calibrateheroin5()
    {
        yield return new WaitForSeconds(0.5f);
        calibratehero();
        
    }
    public virtual void Update()
    {
        // Only the first touch is read, and input is ignored while paused, not playing or diving.
        if (RStatus.playing && !StatesCS.paused && Input.touchCount > 0 && !RStatus.diving)
        {

            Touch touch =Input.touches[0];
                switch (touch.phase) { 
                // A new touch clears the per-touch flags, which allows one more action.
                case TouchPhase.Began:
                        first = true;
                        moving = false;
                        inside = false;
                        invalid = false;
                        startPos = touch.position;
                        break;
                    case TouchPhase.Moved:
                       
                        // Acts once the finger is more than 50 pixels from the start; setting
                        // inside stops this block from running again for the same touch.
                        float distance = (touch.position - startPos).magnitude;
                        if (!(distance <= minSwipeDistance) && !inside)
                        {
                            xdisp = Mathf.Abs(touch.position.x - startPos.x);
                            ydisp = Mathf.Abs(touch.position.y - startPos.y);
                            inside = true;
                            // Vertical when vertical travel is at least the horizontal travel, so
                            // an exact diagonal counts as vertical.
                            if(!(xdisp > ydisp))
                            {
                                if(!invalid)
                                {
                                    // Screen y grows upward in Unity touch coordinates, so a
                                    // positive difference is a swipe up.
                                    if (!(Mathf.Sign(touch.position.y - startPos.y) <= 0))
                                    {
                                        up();
                                    }
                                    else
                                    {
                                        down();
                                    }
                                }

                            }
                            if (!(xdisp <= ydisp))
                            {
                                if (!invalid)
                                {
                                    if (!(Mathf.Sign(touch.position.x - startPos.x) >= 0))
                                    {
                                        // Left is allowed only while x is above -1.5 and right
                                        // only while x is below 1.5, keeping the hero on the lanes
                                        // -1.5, 0 and 1.5; the break leaves the switch so right is
                                        // not tried.
                                        if (!(transform.position.x <= -1.5f))
                                       {
                                            left();
                                            break;
                                        }
                                     }
                                    if (!(Mathf.Sign(touch.position.x - startPos.x) <= 0))
                                    {
                                        if (!(transform.position.x >= 1.5f))
                                        {
                                            right();
                                        }
                                    }

                                }

                            }
                        }

                        break;

                    // On release, a touch that has not called any action is judged again against
                    // the lower 30-pixel threshold, so short quick flicks still count.
                    case TouchPhase.Ended:

                        if (!invalid)
                        {
                            float distance1 = (touch.position - startPos).magnitude;
                            if (!(distance1 <= minSwipeDistance1))
                            {
                                inside = true;
                                xdisp1 = Mathf.Abs(touch.position.x - startPos.x);
                                ydisp1 = Mathf.Abs(touch.position.y - startPos.y);
                                if (!(xdisp1 > ydisp1))
                                {
                                    if (!invalid)
                                    {
                                        if (!(Mathf.Sign(touch.position.y - startPos.y) <= 0))
                                        {
                                            up();
                                        }
                                        else
                                        {
                                            down();
                                        }
                                    }

                                }
                                else if (!(xdisp1 <= ydisp1))
                                {
                                    if (!invalid)
                                    {
                                        if (!(Mathf.Sign(touch.position.x - startPos.x) >= 0))
                                        {
                                            if (!(transform.position.x <= -1.5f))
                                            {
                                                left();
                                                break;
                                            }
                                        }
                                        if (!(Mathf.Sign(touch.position.x - startPos.x) <= 0))
                                        {
                                            if (!(transform.position.x >= 1.5f))
                                            {
                                                right();
                                            }
                                        }

                                    }

                                }
                            inside = true;
                        }
                    }

                        break;
                }
        }
    }
    /// <summary>
    /// Each handler hides its tutorial prompt, clears its standby flag and sets timeScale back to
    /// 1.
    /// </summary>
    public virtual void handleswipeup() { jumptut.active = false; RStatus.swipeupstandby = false; Time.timeScale = 1; }
    public virtual void handleswipedown() { countertut.active = false; attacktut.active = false; RStatus.swipedownstandby = false; Time.timeScale = 1; }
    public virtual void handleswipemove() { movetut.active = false; RStatus.swipesidestandby = false; Time.timeScale = 1; }
    /// <summary>
    /// Storing 2 makes RStatus.Start skip the tutorial on later launches.
    /// </summary>
    public virtual void tutorialover() { PlayerPrefs.SetInt("tutorial",2); }

    /// <summary>
    /// Refused during slow-motion attack, after another action in this touch, or while an up or
    /// down tutorial prompt waits; a waiting side prompt is completed first.
    /// </summary>
    public virtual void left()
    {
        invalid = true;

        if (!RStatus.slowmotionattack)
        {
            if (!moving)
            {
                if (!RStatus.swipedownstandby && !RStatus.swipeupstandby)
                {
                    if(RStatus.swipesidestandby) handleswipemove();
                    first = false;
                        moving = true;
                        updateSwipe(false);
                  
                }
            }

        }
    }
    /// <summary>
    /// Mirror of left, moving one lane to the right.
    /// </summary>
    public virtual void right()
    {
        invalid = true;
        if (!RStatus.slowmotionattack)
        {
            if (!moving)
            {
                if (!RStatus.swipedownstandby && !RStatus.swipeupstandby)
                {
                 if (RStatus.swipesidestandby) handleswipemove();

                    first = false;
                    
                        moving = true;
                        updateSwipe(true);
                   

                }
            }
        }
    }
    /// <summary>
    /// Jumps unless a jump is already playing, though a waiting swipe-up prompt overrides that
    /// check; also refused while diving or swimming or while another prompt waits. The jump clip
    /// plays at 0.9 speed and run is queued with a 0.1 s cross-fade so the hero runs again
    /// afterwards.
    /// </summary>
    public virtual void up()
    {

        invalid = true;
        first = false;
        if (!heroanimation.IsPlaying("jump") || RStatus.swipeupstandby )
        {
            if (!RStatus.slowmotionattack)
            {
                if (!moving)
                {
                    if (!RStatus.swipedownstandby && !RStatus.swipesidestandby && !RStatus.diving && !RStatus.swimming)
                    {
                        if (RStatus.swipeupstandby) handleswipeup();
                        caudio.PlayOneShot(jumpSound);
                            moving = true;
                            cambackanimation.Stop();
                            heroanimation.Stop();
                            heroanimation["jump"].speed = 0.9f;
                           heroanimation.Play("jump");
                            heroanimation.CrossFadeQueued("run", 0.1f);
                       
                    }
                }
            }
        }
    }
    /// <summary>
    /// Plays runattack1 with its sound and queues run; if the swipe-down prompt was waiting and
    /// archerer is set, the tutorial is also marked finished.
    /// </summary>
    public virtual void down()
     {
        invalid = true;
        // Operator precedence groups this as (neither attack clip playing) or a waiting swipe-down
        // prompt.
        if (!heroanimation.IsPlaying("runattack1") && !heroanimation.IsPlaying("runattack2") || RStatus.swipedownstandby)
        {
            if (!RStatus.slowmotionattack)
            {
                if (!moving)
                {
                    if (!RStatus.swipeupstandby  && !RStatus.swipesidestandby   && !RStatus.diving && !RStatus.swimming)
                    {
                        if (RStatus.swipedownstandby) { handleswipedown();
                            if (RStatus.archerer)
                                tutorialover();
                        }
                        caudio.PlayOneShot(attackSound);
                        moving = true;
                        cambackanimation.Stop();
                        heroanimation.Stop();
                        heroanimation.Play("runattack1");
                        heroanimation.CrossFadeQueued("run", 0.1f);
                     }
                }
            }
        }
    }
    public virtual void Main() { }
}
