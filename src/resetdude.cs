/// <summary>
/// Stops the object from dropping below height wh by snapping it back to last frame's position.
/// </summary>
[System.Serializable]
public class resetdude : UnityEngine.MonoBehaviour
{
	public UnityEngine.Vector3 previous;
	public float wh;
	
	public virtual void Start()
	{
		// Start replaces any Inspector value of wh with 0.
		wh = 0;
		previous = transform.position;
	}
	
	public virtual void Update()
	{
		if (!(transform.position.y >= wh))
		{
			transform.position = previous;
		}
		previous = transform.position;
	}
	
	public virtual void Main()
	{
	}
}
