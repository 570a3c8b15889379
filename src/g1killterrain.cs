/*
 * Destroys cloned terrain once the player is more than 150 units past it on z, or at once while
 * g1ponmenu.clearing is set.
 */
using UnityEngine;

[System.Serializable]
public class g1killterrain : MonoBehaviour {

	public Transform player;

	
	public void  Start (){

	}
	
	public void  Update (){
		if( this.gameObject.name.EndsWith("(Clone)") ){
			// Example: a piece at z 0 is destroyed once the player passes z 150.
			if( player.transform.position.z > transform.position.z + 150 ){
				Debug.Log("Terrain killed1");
				Object.Destroy( this.gameObject );
			}
		}

		if( this.gameObject.name.EndsWith("(Clone)") && g1ponmenu.clearing ){
			Debug.Log("Terrain killed2");
			Object.Destroy( this.gameObject );
		}
		
	}
	
	public void  Main (){}
}
