/// <summary>
/// Sets the attached GUIText font size once from screen height, e.g. 1080 / 15 = 72.
/// </summary>
[System.Serializable]
public class textsize : UnityEngine.MonoBehaviour
{
	public virtual void Start()
	{
		((UnityEngine.GUIText)gameObject.GetComponent(typeof(UnityEngine.GUIText))).fontSize = UnityEngine.Screen.height / 15;
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void Main()
	{
	}
}
