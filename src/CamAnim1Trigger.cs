/*
 * Each Trigger call logs the current anim1Index, then advances it by one.
 */
using System;
using UnityEngine;

[Serializable]
public class CamAnim1Trigger : MonoBehaviour
{
	public int anim1Index;

	public virtual void Trigger()
	{
		print(anim1Index);
		anim1Index += 1;
	}

	public virtual void Main()
	{
	}
}
