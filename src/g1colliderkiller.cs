/*
 * When the player's pelvis or a KILLER or KILLERREVIVE object touches it, lowers the shared
 * obstacle count and destroys the assigned parent object.
 */
using UnityEngine;

[System.Serializable]
public class g1colliderkiller : MonoBehaviour
{
    public GameObject myparent;

    public virtual void OnTriggerEnter(Collider o)
    {
        if(o.transform.name.StartsWith("Bip01 Pelvis")){
            		RStatus.obstacleno--;

   			Destroy(myparent);
        	
        }
        else if(o.transform.name=="KILLER" || o.transform.name=="KILLERREVIVE"){
        		RStatus.obstacleno--;

        		Destroy(myparent);
        		
        }
		
    }
}
