/*
 * Holds transforms assigned in the inspector and shared static values; its only behaviour is to
 * reset the static enemyno to zero in Start.
 */
using UnityEngine;

[System.Serializable]
public class UpdaterScript : MonoBehaviour {
	public Transform pos1;
	public Transform pos2;
	public Transform pos3;
	public Transform pos4;
	public Transform pos5;
	public Transform pos6;
	public Transform pos7;
	public Transform pos8;
	public Transform pos11;
	public Transform pos12;
	public Transform pos13;
	public Transform pos14;
	public bool instantiating;
	/// <summary>
	/// Static, so one value is shared by every instance.
	/// </summary>
	public static bool instantiated;
	public Transform eEnemy;

	public Transform enemy1;
	public Transform enemy2;
	public Transform enemy3;
	public Transform enemy4;
	public Transform enemy5;
	public Transform enemy6;
	public Transform enemy7;
	public Transform enemy8;
	public Transform enemy9;
	public Transform enemy10;
	public Transform t;
	public Transform t1;
	public Transform t2;
	public Transform t3;
	public Transform t4;
	public Transform t5;
	public Transform t6;
	public Transform t7;
	public Transform t8;
	public Transform t9;
	public Transform t10;
	public Transform trophypos;

	public static int item;
	/// <summary>
	/// Static, so every instance and other classes see one count; each instance's Start sets it
	/// back to zero.
	/// </summary>
	public static int enemyno;

	public Transform newtrophy;


	
	
	public virtual void  Start (){
		enemyno = 0;
	}
	
	public virtual void  Update (){
	}
	
	public virtual void  Main (){}
}
