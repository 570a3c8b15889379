/// <summary>
/// Start and Update are empty, so this component does nothing.
/// </summary>
[System.Serializable]
public class shielld : UnityEngine.MonoBehaviour
{
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void Main()
	{
	}
}
