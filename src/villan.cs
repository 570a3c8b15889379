/*
 * An empty behaviour: Main has no body and nothing else is declared.
 */
using UnityEngine;

public class villan : MonoBehaviour {
	public virtual void  Main (){
	}
}
