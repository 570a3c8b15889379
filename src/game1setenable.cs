using UnityEngine;

public class game1setenable : MonoBehaviour {
	public Transform achilles;
	public bool inneractive;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		// inneractive makes this fire only once, the first frame achilles is past this object's z.
		// It needs a direct child named "child".
		if(achilles.position.z > transform.position.z  && !inneractive){
			inneractive = true;
			transform.Find ("child").gameObject.active = true;
		}
	}
}
