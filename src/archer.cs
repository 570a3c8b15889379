using UnityEngine;

[System.Serializable]
public class archer : MonoBehaviour {

	////PUBLIC VARIABLES
	public AudioClip sDie;
	public AudioClip sarrowhit;



	//// Store a reference to the GameObject animation
	public Animation canimation;
	//// Store a reference to the GameObject audio
	public AudioSource caudio;

	public Transform parentt;
	public Transform spatter;
	public Transform spatter1;




public bool dead;

//	Use this for initialization
	public virtual void  Start (){
		canimation = (Animation) GetComponent(typeof(Animation));
		caudio = (AudioSource) GetComponent(typeof(AudioSource));

		}

	public virtual void wooshblood(){

			// The effect is created at the origin and only positioned after reparenting, so the
			// offsets below are relative to this object's parent.
			spatter1 = Instantiate(spatter,new Vector3(0,0,0),Quaternion.identity);
			spatter1.gameObject.active=true;
			spatter1.parent = transform.parent;
		// The "mermaid" object gets a lower spawn height, 0.2 instead of 0.8.
		if(gameObject.name =="mermaid")
			spatter1.localPosition = new Vector3(0,0.2f,0);
		else
			spatter1.localPosition = new Vector3(0,0.8f,0);
			spatter1.localRotation = Quaternion.Euler(0,0,0);

}

	public virtual void  Main (){}
}
