/*
 * Destroys cloned objects once they fall more than 8 units behind the player on z, or at once
 * while g1ponmenu.clearing is set.
 */
using UnityEngine;

[System.Serializable]
public class g1killob : MonoBehaviour {

	public Transform player;
	
	public string myname;
	
	public void  Start (){
		myname = name;
	}
	
	public void  Update (){
		if( myname.EndsWith("(Clone)") ){
			if( !g1ponmenu.clearing ){
				// Example: at z 10 with the player at 19, 18 < 19, so it is destroyed.
				if( transform.position.z+8 >= player.transform.position.z ){
					return;
				}
			}
			
			Object.Destroy( this.gameObject );
			Debug.Log("DELETE  " + name);
		}
	}
	
	public void  Main (){}
}
