/*
 * A tutorial trigger: each of four obstacle kinds, matched by name prefix, shows its hint panel
 * once, sets RStatus standby flags, slows time to 0.02 and counts toward four. The flags and
 * counter are static, so every instance shares them, and Start resets them.
 */
using UnityEngine;

public class tutorialon : MonoBehaviour {
	public	static bool attackt;
	public	static bool countert;
	public	static bool jumpt;
	public	static bool movet;
	public	static int counter;
	public	GameObject countertut;
	public	GameObject attacktut;
	public	GameObject jumptut;
	public	GameObject movetut;
	public virtual void Start (){
		counter = 0;
		countert = true;
		attackt = true;
		jumpt = true;
		movet = true;
	}
	public virtual void OnTriggerEnter(Collider o){
		// The else chain binds to the inner if, so names are checked only while showtutorial is
		// set and fewer than four hints have been shown; once the count reaches four, the next
		// entry calls reset.
		if (RStatus.showtutorial)
			if (counter >= 4)
				reset ();
		else if(o.name.StartsWith("fly"))
		{
			if(countert){
				countert=false;
				RStatus.tutorialstandby=true;
				RStatus.swipedownstandby=true;
				showcountert();
				Time.timeScale=0.02f;
				counter++;
			}
		}
		else if (o.name.StartsWith("obenemy")||o.name.StartsWith("still_")||o.name.StartsWith("enemy"))
		{
			
			if(attackt)
			{
				attackt=false;
				RStatus.tutorialstandby=true;
				RStatus.swipedownstandby=true;
				showattackt();
				Time.timeScale=0.02f;
				counter++;
			}
		}
		else if (o.name.StartsWith("objump"))
		{
			if(jumpt)
			{
				jumpt=false;
				RStatus.tutorialstandby=true;
				RStatus.swipeupstandby=true;
				showjumpt();
				Time.timeScale=0.02f;
				counter++;
			}
		}
		else if (o.name.StartsWith("ob"))
		{
			// This branch is reached only for "ob" names that matched neither "obenemy" nor
			// "objump" earlier in the chain.
			if(movet)
			{
				movet=false;
				RStatus.tutorialstandby=true;
				RStatus.swipesidestandby=true;
				showmovet();
				Time.timeScale=0.02f;
				counter++;
			}
		}
	}
	public virtual void showcountert(){
		countertut.active = true;
	}
	public virtual void showattackt(){
		attacktut.active = true;
	}
	public virtual void showjumpt(){
		jumptut.active = true;
	}
	public virtual void showmovet(){
		movetut.active = true;
	}
	/// <summary>
	/// Restores all four one-shot flags and the counter, clears showtutorial so later entries skip
	/// the chain, and deactivates this object.
	/// </summary>
	public virtual void reset(){
		RStatus.showtutorial = false;
		attackt = true;
		countert = true;
		jumpt = true;
		movet = true;
		counter = 0;
		gameObject.active=false;
	}
	public virtual void  Main (){
	}
}
