/*
 * An empty behaviour: Main has no body and nothing else is declared.
 */
using UnityEngine;

public class tutorialscript : MonoBehaviour {
	public virtual void  Main (){
	}
}
