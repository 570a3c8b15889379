using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class g1backbutton : MonoBehaviour {
	
	/// <summary>
	/// The back button's click handler: asks g1ponmenu to go back to the menu.
	/// </summary>
	public void OnClick(){
		g1ponmenu.backhomeswitch=true;
	}
	public void  Main (){}
}
