/// <summary>
/// Empty component: attaching it to an object adds no behavior.
/// </summary>
[System.Serializable]
public class ramcollider : UnityEngine.MonoBehaviour
{
	public virtual void Main()
	{
	}
}
