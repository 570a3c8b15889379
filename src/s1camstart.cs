[System.Serializable]
public class s1camstart : UnityEngine.MonoBehaviour
{
	public s1camstart()
	{
	}

	public virtual void Main()
	{
	}
}
