/// <summary>
/// Empty component with no behavior beyond being attachable to objects.
/// </summary>
[System.Serializable]
public class spidercollider : UnityEngine.MonoBehaviour
{
	public virtual void Main()
	{
	}
}
