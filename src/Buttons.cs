/*
 * Pauses and resumes the game when Escape is pressed or the button is clicked, by freezing
 * Time.timeScale and swapping the pause button for the pause screen. The static IsPause flag and
 * StatesCS.paused are kept in step. When not playing and not at home, Escape calls home() instead,
 * which unpauses and sets RStatus flags.
 */
using UnityEngine;
using UnityEngine.UI;

public class Buttons : MonoBehaviour {
	public Button PauseButton;
	public static bool IsPause = false;
	public GameObject pauseScreen;
	public GameObject pauseButton;
	public AudioSource speaker;



	public void Start(){
			// Static fields outlive scene reloads in Unity, so the pause flag is cleared here.
			IsPause = false;}

	public void Update(){
	if (Input.GetKeyDown(KeyCode.Escape))
	{
		if(RStatus.playing)
			OnClick();
		else{
		if(!RStatus.playing&&!RStatus.home){
			Debug.Log("GO back");
			home();
			}
		}
	
	}
	}
	public void OnClick(){
	Debug.Log("Clicked");
	speaker.Play();

		if(IsPause == true){
			IsPause = false;
			Time.timeScale = 1;		
			pauseButton.SetActive(true);
			pauseScreen.SetActive(false);
			StatesCS.paused=false;
		}else if(IsPause == false){
			// A time scale of zero stops time-scaled updates, animations and physics until OnClick
			// or home sets it back to 1.
			Time.timeScale = 0;
			IsPause = true;
			pauseButton.SetActive(false);
			pauseScreen.SetActive(true);
			StatesCS.paused=true;
		}
	}

public void home(){
			IsPause=false;
			Time.timeScale=1;
			RStatus.playing=false;
			RStatus.backhomeswitch=true;
			pauseButton.SetActive(true);
			pauseScreen.SetActive(false);
			StatesCS.paused=false;}
				
}
