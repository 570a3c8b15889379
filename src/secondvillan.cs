[System.Serializable]
public class secondvillan : UnityEngine.MonoBehaviour
{
	public secondvillan()
	{
	}

	public virtual void Main()
	{
	}
}
