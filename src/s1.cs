[System.Serializable]
public class s1 : UnityEngine.MonoBehaviour
{
	public s1()
	{
	}

	public virtual void Main()
	{
	}
}
