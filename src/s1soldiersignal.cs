/// <summary>
/// On start, plays the signal1 clip on this object's Animation component, which must exist.
/// </summary>
[System.Serializable]
public class s1soldiersignal : UnityEngine.MonoBehaviour
{
	public UnityEngine.Animation canimation;
	
	public virtual void Start()
	{
		canimation = (UnityEngine.Animation)GetComponent(typeof(UnityEngine.Animation));
		canimation.Play("signal1");
	}
	
	public virtual void Main()
	{
	}
}
