[System.Serializable]
public class spidercollider : UnityEngine.MonoBehaviour
{
	public spidercollider()
	{
	}

	public virtual void Main()
	{
	}
}
