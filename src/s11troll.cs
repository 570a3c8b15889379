/// <summary>
/// On start, plays this object's getpower animation, then queues onceAttack_01 to run after it
/// finishes.
/// </summary>
[System.Serializable]
public class s11troll : UnityEngine.MonoBehaviour
{
	public UnityEngine.Animation canimation;
	
	public virtual void Start()
	{
		canimation = (UnityEngine.Animation)GetComponent(typeof(UnityEngine.Animation));
		canimation.Play("getpower");
		canimation.PlayQueued("onceAttack_01");
	}
	
	public virtual void Main()
	{
	}
}
