using UnityEngine;

public class game1backbutton : MonoBehaviour {

	// Update is called once per frame
	void Update () {
		// The back key on Android maps to Escape, and pressing it loads the scene named 0map.
		if(Input.GetKeyDown(KeyCode.Escape)){
			Application.LoadLevel("0map");
		}
	}
}
