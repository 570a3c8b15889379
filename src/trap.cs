/// <summary>
/// Plays this object's Up Down animation when a collider named Bip01 Pelvis enters its trigger.
/// </summary>
[System.Serializable]
public class trap : UnityEngine.MonoBehaviour
{
	public UnityEngine.Animation canimation;
	
	public virtual void OnTriggerEnter(UnityEngine.Collider other)
	{
		if (other.gameObject.name == "Bip01 Pelvis")
		{
			// The component is looked up again on every matching entry.
			canimation = (UnityEngine.Animation)GetComponent(typeof(UnityEngine.Animation));
			canimation.Play("Up Down");
		}
	}
	
	public virtual void Main()
	{
	}
}
