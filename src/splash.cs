[System.Serializable]
public class splash : UnityEngine.MonoBehaviour
{
	public splash()
	{
	}

	public virtual void Main()
	{
	}
}
