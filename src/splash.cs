/// <summary>
/// Empty component with no behavior beyond being attachable to objects.
/// </summary>
[System.Serializable]
public class splash : UnityEngine.MonoBehaviour
{
	public virtual void Main()
	{
	}
}
