/*
 * Attached two levels under the hero, this component reacts to trigger contacts by branching on
 * the other collider's name. Names starting with "ob", "enemy", "still_" or "fly" decide between a
 * kill and the hero's death, and coin and gem pickups update the counters. Other named markers
 * switch the run between running, diving and swimming by setting static RStatus flags and moving
 * cameras and the player. Death goes through achillesdie, which saves progress through updatescore
 * and swaps the game GUI for the game-over GUI. Slow motion, timed moves and delayed restores run
 * as coroutines that change Time.timeScale, and MoveObject stops as soon as RStatus.playing turns
 * false.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class RCollision : MonoBehaviour
{




	public Text scoregameover;
	public Text coingameover;
	public GameObject newhs;
	public Transform background;
	public AudioClip sdive1;
	public AudioClip sdive2;
	public AudioClip sflesh;
	public AudioClip sarrowshield;
	public AudioClip sarrowhit;
	public AudioClip scoin;
	public AudioClip obstacle;
	public Animation cat;
	public AudioClip slionattack;
	public AudioClip sliongrowl;
	public AudioClip ssoldierattack;
	public AudioClip ssoldiergrowl;
	public Transform hero;
	public Transform outer;
	public Transform player;
	public Transform waterfall;
	public Transform leaves;
	public Transform cam1; 
	public Transform cam2; 
	public Transform cam;
	public Camera mycam;
	public Transform divecam;
	public Transform camNormal;
	public Transform camDiving;
	public Transform outerNormal;
	public Transform outerDiving;
	public AudioClip achillescry;
	public GameObject gameovergui;
	public GameObject gamegui;
	public Transform blood;
	public Collider mycollider;
	public AudioSource caudio;
	public Animation cheroanimation;
	public Animation camanimation;
	public GameObject countertut;
	public GameObject attacktut;
	public GameObject jumptut;
	public GameObject movetut;
	public GameObject tilttut;
	public GameObject swimtut;
	public Transform splash;
	/// <summary>
	/// Holds the saved "kills" count just read from PlayerPrefs; the PlayerPrefs value is the real
	/// counter.
	/// </summary>
	public int thiskill;
	public Text coinsgame;
	public Text coinsgameover;
	public TextMesh gems;
	public GameObject terrain;
	public Text gemgototal;
	
	
	/// <summary>
	/// Random.Range with ints excludes the upper bound, so this is a coin flip between 2 units left
	/// or right, always 6 units forward in z, over 0.1 s through MoveObject.
	/// </summary>
	public void jerkback (Collider o) {
		
		if(Random.Range(0,2)==0) StartCoroutine (MoveObject (o.transform, o.transform.position, new Vector3 (o.transform.position.x + 2, o.transform.position.y,
		                                                                                                    o.transform.position.z + 6), 0.1f));else
			StartCoroutine (MoveObject (o.transform, o.transform.position, new Vector3 (o.transform.position.x - 2, o.transform.position.y,
			                                                                            o.transform.position.z + 6), 0.1f));
	}
	public void Start()
		{

		// cam must be assigned in the inspector, because its Animation and Camera are read here.
		mycollider = GetComponent(typeof(Collider)) as Collider;
		caudio = GetComponent(typeof(AudioSource)) as AudioSource;
		camanimation = cam.GetComponent(typeof(Animation)) as Animation;
		mycam = cam.GetComponent(typeof(Camera)) as Camera;
		
		}
	public void Awake()
		{
		// Awake runs before Start, so hero and its Animation are cached before any other setup.
		calibratehero();
		}
	
	
	public void calibratehero()
	{

		// Requires this object to have a grandparent; with fewer parents, reading parent of null
		// throws here.
		hero = transform.parent.parent;
		cheroanimation = hero.GetComponent(typeof(Animation)) as Animation;
		
		}
	
	/// <summary>
	/// Unity runs an IEnumerator OnTriggerEnter as a coroutine, so a branch can yield and hide its
	/// tutorial 3.5 s later. Exact names such as "exit" and "exit0" are compared whole, so the
	/// order of the prefix tests decides which branch a name reaches.
	/// </summary>
	public IEnumerator OnTriggerEnter (Collider o){
		
		// The collider is disabled first so no further contact fires during death, and
		// playing=false stops every running MoveObject.
		if(o.name.StartsWith("ob") && !RStatus.reviving){

			mycollider.enabled = false;
			RStatus.playing=false;
			if(hero != null)
			{
				
				caudio.volume=1;
				caudio.PlayOneShot(obstacle);
				achillesdie();
			}
			// This trap still plays its animation after the hero has been killed.
			if(o.name=="obanimated_trap3")((Animation)o.GetComponent(typeof(Animation))).Play("Up Down");
		}
		
		else if (o.name.StartsWith("enemy") && !RStatus.reviving) {

			// While goslow or goslowrun holds slowshield, enemy contact is ignored completely.
			if(!RStatus.slowshield)
			{
			// For enemies only "runattack1" counts as an attack; "still_" and "fly" contacts also
			// accept "runattack2".
			if(!((Animation)hero.GetComponent(typeof(Animation))).IsPlaying("runattack1"))
				{
					Debug.Log("Hittt"+cheroanimation.name);
					RStatus.playing=false;
					mycollider.enabled = false;
					achillesdie();
				}
				else
				if(((Animation)hero.GetComponent(typeof(Animation))).IsPlaying("runattack1"))
					{
				
					caudio.PlayOneShot(sflesh);
					((Animation)o.GetComponent(typeof(Animation))).Play("rDie");
					animalmakeblood(o.transform);
						thiskill=PlayerPrefs.GetInt("kills",0);
						PlayerPrefs.SetInt("kills",thiskill+1);
						
				}
				
				// If playing is still true here, the hero killed the enemy. In that case
				// getrandom(0,10)<1 gives a 1 in 10 chance of slow motion, which is forced while
				// saved kills is at most 1. On the first kill ever, kills has just become 1, so
				// slow motion always plays; from kills 2 onward only the 1 in 10 chance remains.
				if(o.name=="enemyLion"||o.name=="enemyCheetah"||o.name=="enemySpartanKing"||o.name=="enemyBear")
				{
					if(RStatus.playing)
					{
						if(getrandom(0,10)<1){
						StartCoroutine(goslow ());
						RStatus.slowmotionattack=true;
						RStatus.slowshield=true;
						}else
							if(PlayerPrefs.GetInt("kills",0)<=1)
							{
								StartCoroutine(goslow ());
								RStatus.slowmotionattack=true;
								RStatus.slowshield=true;
							}
				
						// A growl plays when the hero survives and the attack sound when the hero
						// died; a bear gets no sound.
						if(o.name=="enemyLion"||o.name=="enemyCheetah")lionSound(false);else
						if(o.name=="enemySpartanKing")soldierSound(false);
						
					}else
					if(o.name=="enemyLion"||o.name=="enemyCheetah")lionSound(true);else
					if(o.name=="enemySpartanKing")soldierSound(true);
				}
			
			}
			
			

		}
		else if (o.name.StartsWith("still_") && !RStatus.reviving) {
			if(cheroanimation.IsPlaying("runattack1")||cheroanimation.IsPlaying("runattack2"))
			{
				caudio.PlayOneShot(sflesh);
				// getrandom(0,10)<3 is true for 0, 1 or 2, so three kills in ten get the short
				// goslowrun.
				if(getrandom(0,10)<3)StartCoroutine(goslowrun());
				((Animation)o.GetComponent(typeof(Animation))).Play("Die");
				animalmakeblood(o.transform);
				thiskill=PlayerPrefs.GetInt("kills",0);
				PlayerPrefs.SetInt("kills",thiskill+1);
				
				
			}
			else
			{
			((Animation)o.GetComponent(typeof(Animation))).Play("Attack");
			((Animation)o.GetComponent(typeof(Animation))).PlayQueued("Eat");
			RStatus.playing=false;
			mycollider.enabled = false;
			caudio.volume=1;
			caudio.PlayOneShot(obstacle);
			achillesdie();
				makeblood();
			}
			
			
			
		}
			
			else  if (o.name.StartsWith("fly") && !RStatus.reviving) {

		if(!RStatus.slowshield)
		{
			
			// An attack deflects the projectile, plays the shield sound and counts as a kill;
			// otherwise the projectile is destroyed and the hero dies.
			if(cheroanimation.IsPlaying("runattack1")||cheroanimation.IsPlaying("runattack2"))
		{
				
				caudio.PlayOneShot(sarrowshield);
				thiskill=PlayerPrefs.GetInt("kills",0);
				PlayerPrefs.SetInt("kills",thiskill+1);
				

		}
		else
		{
						
		RStatus.playing=false;
			Destroy(o.gameObject);
		
		
		
		
		caudio.volume=1;
		caudio.PlayOneShot(obstacle);
			mycollider.enabled = false;
			achillesdie();
				makeblood();
		}

		}
		}
			else if(o.name=="coin"){
				
				caudio.PlayOneShot(scoin);
				// This is only the run count; updatescore adds it to the saved total at game over.
				RStatus.coinfinal++;
				coinsgame.text =  "Coins :" + RStatus.coinfinal; 
				Destroy(o.gameObject);
				
		}
			else if(o.name=="gem"){
				
				cat.Play("Meow");
				cat.PlayQueued("Idle");
				// Gems are written to PlayerPrefs right away, so they persist even if the run ends
				// without updatescore.
				PlayerPrefs.SetInt("Gems",(PlayerPrefs.GetInt("Gems",0)+1));
				gems.text=          ""+PlayerPrefs.GetInt("Gems",0);
				Destroy(o.gameObject);
				
			}
			
			else if(o.name=="exit"){
				RStatus.running=false;
				cam.gameObject.active =false;
				divecam.gameObject.active=true;
				// WaitForSeconds and Time.deltaTime are both scaled, so gofastin3's 0.2 s wait
				// lasts about 2 real seconds. The 0.6 s move toward z=502 also runs at the slowed
				// rate.
				Time.timeScale=0.1F;
				StartCoroutine(gofastin3());
				StartCoroutine(MoveObject(player, player.transform.position, new Vector3(player.transform.position.x, player.transform.position.y , 502), 0.6F));
				((Animation) outer.GetComponent(typeof(Animation))).Play("Routerdive");
				StartCoroutine(align());
				
				
			}else if(o.name=="exit0"){
				Time.timeScale=1F;
				
				cheroanimation.Play("dive");
				cheroanimation.CrossFadeQueued("fly",0.4f);
				background.gameObject.active=false;
				caudio.PlayOneShot(sdive1);
				
				
			}else if(o.name=="beforedive"){
				// Ground obstacles and side spawning stop here; hidewfin3 hides the waterfall 13 s
				// later.
				RenderSettings.fog=false;
				waterfall.gameObject.active=true;
				leaves.gameObject.active=true;
				StartCoroutine(hidewfin3());
				RStatus.makeob=false;
				RStatus.makesides=false;
				
			}
			else if(o.name.StartsWith("diveaccel"))
			{
				RStatus.diveaccel=true;
				// obstacleno is reset so the dive phase counts its obstacles from zero.
				RStatus.obstacleno=0;
				tilttut.active=true;
				yield return new WaitForSeconds(3.5f);
				tilttut.active=false;
			}
			
			else if(o.name=="Impact0"){
				caudio.PlayOneShot(sdive1);
				Time.timeScale=0.3F;
				// The swimdive clip plays at five times its speed so it still reads quickly under
				// the 0.3 time scale.
				cheroanimation["swimdive"].speed=5f;
				
				cheroanimation.Play("swimdive");
				
				RStatus.diveaccel=false;
				// x is zeroed so the hero lands centred, whatever the dive tilt left him at.
				player.transform.position=new Vector3(0,player.transform.position.y,player.transform.position.z);
				accelerometer.first=false;
				RenderSettings.fog=true;
				
			}
			else if(o.name=="Impact"){
				
				RStatus.diving=false;
				
				// The player sinks to the fixed water depth over 1 s while the swim flags take
				// over spawning.
				StartCoroutine(MoveObject(player, player.transform.position, new Vector3(player.transform.position.x, -547.9f , player.transform.position.z), 1F));
				RStatus.swimming=true;
				RStatus.obstacleno=0;
				cheroanimation.Play("swim");
				Time.timeScale=1F;
				RStatus.watermakeob=true;
				outer.localRotation=Quaternion.Euler(0,0,0);
				outer.localPosition=new Vector3(0,0,0.8f);
				camanimation.Play("Rcamswimstart");
				waterfall.gameObject.active=false;
				leaves.gameObject.active=false;
				splash.gameObject.active=true;
				// Parenting splash to outer at its local origin makes the splash follow the
				// swimmer.
				splash.parent=outer;
				splash.transform.localPosition=new Vector3(0,0,0);	
				swimtut.active=true;
				yield return new WaitForSeconds(3.5f);
				swimtut.active=false;
			}
			
			else if(o.name=="waterstart")
			{
				
				
			}
			else if(o.name=="waterend")
			{
				player.transform.position=new Vector3(player.transform.position.x,-548,player.transform.position.z);
				outer.transform.localPosition=new Vector3(0,0,0);
				RStatus.swimming=false;
				RStatus.running=true;
				RStatus.groundrunning=true;
				// splash is detached and moved to the world origin before being hidden, so it no
				// longer follows outer.
				splash.parent=null;
				splash.transform.position=new Vector3(0,0,0);
				splash.gameObject.active=false;
				cheroanimation.Play("waterout");
				cheroanimation.PlayQueued("run");
			}
			else if(o.name=="bottommakeob")
			{
				
				
				RStatus.swimming=false;
				RStatus.running=true;
				RStatus.groundmakeob=true;
				
			}
			else if(o.name=="sideON")
			{
				RStatus.makesides=true;
			}
		else if(o.name.StartsWith("makeob"))RStatus.makeob=true;
			
			else if(o.name.StartsWith("divemakeob"))RStatus.divemakeob=true;
			
			else if(o.name.StartsWith("diveexit")){RStatus.divemakeob=false;RStatus.obstacleno=0;}
			else if(o.name.StartsWith("waterexit"))RStatus.watermakeob=false;
			else if(o.name.StartsWith("vally"))mycam.farClipPlane=400;
		else if(o.name.StartsWith("over"))RStatus.groundmakeob=false;
		else if (o.name == "newterrain")  {
			// A new terrain copy is spawned 50 units past this marker in z, so the ground keeps
			// extending ahead.
			Instantiate(terrain, new Vector3 (-500, -550f, o.transform.position.z+50), Quaternion.identity);
		}
	}
	public void dive(){
		
		
	}
	/// <summary>
	/// Each step checks playing, so a death in the first 0.6 s leaves the dive camera and slow time
	/// untouched.
	/// </summary>
	public IEnumerator align(){
		yield return new WaitForSeconds(0.1f);
		if(RStatus.playing)RStatus.diving=true;
		yield return new WaitForSeconds(0.5f);
		
		if(RStatus.playing){
		caudio.PlayOneShot(sdive2);
		cam.gameObject.active =true;
		camanimation.Play("Rcamdivestart");
		divecam.gameObject.active=false;
		Time.timeScale=1F;
		StartCoroutine(backgroundin1());
		}
	}
	
	
	
	
	public IEnumerator gofastin3(){
		
		
		yield return new WaitForSeconds(0.2f);
		Time.timeScale=1F;
		
		
	}
	public IEnumerator hidewfin3(){
		
		
		yield return new WaitForSeconds(13);
		waterfall.gameObject.active=false;
		
		
	}
	public IEnumerator backgroundin1(){
		
		
		yield return new WaitForSeconds(1);
		background.gameObject.active=true;
		
		
	}
	
	/// <summary>
	/// i grows by deltaTime/time each frame. With time 0.1 at 60 fps, rate is 10 and each frame
	/// adds about 0.167, so the move takes about six frames. Vector3.Lerp clamps i to 1, so the
	/// last frame lands exactly on endPos. A time of zero gives an infinite rate, which reaches
	/// endPos on the first frame.
	/// </summary>
	public IEnumerator MoveObject (Transform thisTransform, Vector3 startPos, Vector3 endPos, float time) {
		var i= 0.0f;
		var rate= 1.0f/time;
		while (i < 1.0f && RStatus.playing) {
			i += Time.deltaTime * rate;
			thisTransform.position = Vector3.Lerp(startPos, endPos, i);
			yield return null;
		}
	}
	public void gameover(){
		
	}
	
	
	public void updatescore(){
		
		
		scoregameover.text=""+RStatus.scorefinal;
		
		coingameover.text=""+RStatus.coinfinal;
		
		// Run coins not yet saved are added to the saved total here, at game over, so a revived
		// run saves each coin once. Gems are saved at the moment of pickup instead.
		PlayerPrefs.SetInt("Total_Coin",PlayerPrefs.GetInt("Total_Coin",0)+RStatus.coinfinal-RStatus.coinsaved);
		RStatus.coinsaved=RStatus.coinfinal;
		// Because the test uses <=, tying the saved high score also rewrites it and shows newhs.
		if(PlayerPrefs.GetInt("High_Score",0)<=RStatus.scorefinal)
		{
			PlayerPrefs.SetInt("High_Score",RStatus.scorefinal);
			
			newhs.SetActive(true);
		}
		
	}
	public void achillesdie(){
		
		
		cheroanimation.Play("dead B");
		// Time is reset because death can happen during slow motion or the slowed dive.
		Time.timeScale=1F;
			caudio.volume=1;
		caudio.PlayOneShot(achillescry);
		hidetutorials();
		// Scores are written before the game-over GUI is shown, so its texts are already filled.
		updatescore();
		gemgototal.text=     ""+PlayerPrefs.GetInt("Gems",0);
		accelerometer.first=false;
		gameovergui.active=true;
		gamegui.active=false;
		
		//switch to gameover
	}

	public void makeblood(){
	
	// Blood appears at the hero's x and z at a fixed height of 0.4, then is parented to player so
	// it moves with him.
	Transform newblood = Instantiate(blood, new Vector3(transform.position.x,0.4f, transform.position.z), Quaternion.Euler(0,270,0));
	newblood.gameObject.active=true;
	newblood.parent=player;
}
	public void animalmakeblood(Transform o){
		Vector3 spawnpos=o.position;
		// The blood uses the "neck" child when there is one, or the animal's own position
		// otherwise. This blood is not parented, so it stays where it was spawned.
		if(o.Find("neck")!=null)
		spawnpos=o.Find("neck").position;
		
		Transform newblood = Instantiate(blood, new Vector3(0,0,0), Quaternion.Euler(0,270,0));
		newblood.gameObject.active=true;
		newblood.transform.position=spawnpos;
		
	}
	public void x(){cheroanimation.Play("dead B");
		
	}

	public void resetcam(){
		// Position is copied in world space but rotation in local space.
		cam.position=camNormal.position;
		cam.localRotation=camNormal.localRotation;
		
		
	}
	public void resetouter(){
		outer.position=outerNormal.position;
		outer.localRotation=outerNormal.localRotation;
		
		
	}


	public void lionSound (bool status) {
		if(status)caudio.PlayOneShot(slionattack);else
		caudio.PlayOneShot(sliongrowl);
	}
	
	public void soldierSound (bool status) {
		if(status)caudio.PlayOneShot(ssoldierattack);else
		caudio.PlayOneShot(ssoldiergrowl);
	}


	public IEnumerator goslow () {
		// Waits are scaled, so at 0.1 each 0.1 s step lasts about one real second while the view
		// cycles through cam, cam1, cam2 and back to cam.
		Time.timeScale=0.1f;

		yield return new WaitForSeconds(0.1f);
		cam.gameObject.active=false;
		cam1.gameObject.active=true;
		yield return new WaitForSeconds(0.1f);
		cam1.gameObject.active=false;
		cam2.gameObject.active=true;
		yield return new WaitForSeconds(0.1f);
		cam2.gameObject.active=false;
		cam.gameObject.active=true;
		Time.timeScale=1f;
		RStatus.slowmotionattack=false;
		
		// slowshield lasts one more second after normal speed returns, so enemy and projectile
		// contact is ignored during that time.
		yield return new WaitForSeconds(1f);
		RStatus.slowshield=false;
		
	}

	/// <summary>
	/// A shorter version of goslow: time runs at 0.2 for 0.15 scaled seconds with no camera switch.
	/// </summary>
	public IEnumerator goslowrun () {
		RStatus.slowmotionattack=true;
		RStatus.slowshield=true;
		
		Time.timeScale=0.2f;
		yield return new WaitForSeconds(0.15f);
		
		Time.timeScale=1f;
		RStatus.slowmotionattack=false;
		
		yield return new WaitForSeconds(1f);
		RStatus.slowshield=false;
		
	}
	public int getrandom(int a, int b){
		
		// The integer overload excludes b, so getrandom(0,10) returns a value from 0 to 9.
		return Random.Range(a,b);
		
	}
	/// <summary>
	/// tilttut and swimtut are left alone because their own branches hide them after 3.5 s.
	/// </summary>
	public void hidetutorials(){
		countertut.active=false;
		movetut.active=false;
		jumptut.active=false;
		attacktut.active=false;
	}

}
