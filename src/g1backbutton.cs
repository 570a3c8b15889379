using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class g1backbutton : MonoBehaviour {
	
	/// <summary>
	/// Holds no logic; Main is an empty method here.
	/// </summary>
	public void  Main (){}
}
