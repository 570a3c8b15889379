/*
 * Logs the name of each collider that enters this object's trigger.
 */
using UnityEngine;
[System.Serializable]
public class Rkiller : MonoBehaviour
{
    public virtual void Start()
    {
    }
    public virtual void OnTriggerEnter(Collider o)
    {
    Debug.Log(o.name);
    }
    public virtual void Main() { }
}
