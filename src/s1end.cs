/// <summary>
/// Checks trigger entrants for the name SpartanKing, running no code on a match.
/// </summary>
[System.Serializable]
public class s1end : UnityEngine.MonoBehaviour
{
	public virtual void Start()
	{
	}
	
	public virtual void OnTriggerEnter(UnityEngine.Collider other)
	{
		if (other.gameObject.name == "SpartanKing")
		{
		}
	}
	
	public virtual void Main()
	{
	}
}
