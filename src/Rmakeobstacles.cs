/*
 * Spawns obstacle holders ahead of this object, at most one per frame, through the static RStatus
 * state. Update runs the first mode whose RStatus flag is set (makeob, groundmakeob, divemakeob,
 * watermakeob). It picks a random prefab index and places a copy one spacing further per obstacle
 * already made, then increments RStatus.obstacleno. Helper methods then raise RStatus.speed or
 * swimspeed or shrink groundgap, so difficulty climbs with each spawn.
 */
using UnityEngine;

[System.Serializable] 
public class Rmakeobstacles : MonoBehaviour {
	public int gap;
	public int divegap;
	public int watergap;
	public int item;
	public int obstacletotal;
	
	public Transform[] holders = new Transform[5];
	public Transform[] groundholders = new Transform[5];
	public Transform[] diveholders = new Transform[5];	
	public Transform[] waterholders = new Transform[5];	
	public Transform myholder;
	public int totalhno;
	public void Start () {
		gap = 15;
		RStatus.groundgap = 16;
		divegap = 15;
		watergap = 10;
		RStatus.obstacleno = 0;		
		obstacletotal = 4;	
		totalhno = 4;
	}
	public void Update () {
		if (RStatus.ob){
			// Spawning stops once RStatus.obstacleno reaches obstacletotal, which Start sets to 4.
			if (RStatus.obstacleno < obstacletotal && RStatus.playing && RStatus.makeob){			
				item = getrandom(0,holders.Length);
				// Indices 1 and 2 are kept only while speed is 9 or less; otherwise index 0 is
				// used.
				if (item == 1 || item == 2){
					if (RStatus.speed <= 9){
					}else{
						item = 0;					
					}			
				}
				// The first two obstacles always use index 0.
				if (RStatus.obstacleno == 0 || RStatus.obstacleno == 1){
					if (item == 1 || item == 2){
								Debug.Log("skipped");
								item = 0;
					}
				}
				// Each copy sits gap further along z, so with gap 15 and obstacleno 2 it lands at
				// z+45.
				myholder = Instantiate(holders[item], new Vector3(0,transform.position.y,transform.position.z+gap*(RStatus.obstacleno+1)), Quaternion.Euler(0, 0, 0));
				myholder.gameObject.active = true;
				RStatus.obstacleno = RStatus.obstacleno+1;
				if (RStatus.speed <= 35){
				updategroundspeed();		
				}		
			}else if (RStatus.obstacleno < obstacletotal && RStatus.playing && RStatus.groundmakeob){
				item = getrandom(0,groundholders.Length);
				if (item == 1 || item == 2){
					// In ground mode, indices 1 and 2 need speed 25 or more.
					if (RStatus.speed >= 25){
					}else{
						item = 0;				
					}			
				}				
				if (RStatus.obstacleno == 0 || RStatus.obstacleno == 1){
					if (item == 1 || item == 2){
								Debug.Log("skipped");
								item = 0;
					}
				}
				myholder = Instantiate(groundholders[item], new Vector3(0,transform.position.y,transform.position.z+RStatus.groundgap*(RStatus.obstacleno+1)), Quaternion.Euler(0, 0, 0));
				myholder.gameObject.active = true;
				RStatus.obstacleno = RStatus.obstacleno+1;
				// Speed steps shrink by tier, from 0.2 up to speed 16 down to 0.01 up to 45; above
				// 45 speed no longer rises here.
				if (RStatus.speed <= 16){
					updategroundspeed();						
				}	
				else if (RStatus.speed > 16 && RStatus.speed <= 22){
					updategroundspeed2();						
				}		
				else if (RStatus.speed > 22 && RStatus.speed <= 26){
					updategroundspeed3();						
				}		
				else if (RStatus.speed > 26 && RStatus.speed <= 38){
					updategroundspeed4();						
				}									
				else if (RStatus.speed > 38 && RStatus.speed <= 45){
					updategroundspeed5();						
				}					
				// The gap narrows by 0.03 above 13 and by 0.01 down to 11, then stays.
				if (RStatus.groundgap > 13) {						
					updategroundgap();						
				}else if (RStatus.groundgap <= 13 && RStatus.groundgap > 11){	
					updategroundgap2();							
				}					
			}else if (RStatus.obstacleno < 3 && RStatus.playing && RStatus.divemakeob){
				// Dive mode allows three obstacles, each 60 units lower than the last, so
				// obstacleno 0 gives y-60.
				item = getrandom(0,3);
				myholder = Instantiate(diveholders[item], new Vector3(0,transform.position.y-divegap*4*(RStatus.obstacleno+1),502), Quaternion.Euler(90, 0, 0));
				myholder.gameObject.active = true;
				RStatus.obstacleno = RStatus.obstacleno+1;					
			}else if (RStatus.obstacleno < obstacletotal && RStatus.playing && RStatus.watermakeob) {
				item = getrandom(0,4);				
				// Water spacing adds one extra watergap, so with 10 the first lands at z+20.
				myholder = Instantiate(waterholders[item], new Vector3(0,-547.9f,transform.position.z+watergap*(RStatus.obstacleno+1)+watergap), Quaternion.Euler(0, 0, 0));
				myholder.gameObject.active = true;	
					RStatus.obstacleno = RStatus.obstacleno+1;	
					updateswimspeed();					
					
			}
		}

	}
	public int getrandom(int a, int b){
		return Random.Range(a,b);
	}
	public void updategroundspeed(){
			RStatus.speed = RStatus.speed + 0.2f;			
	}
	public void updategroundspeed2(){
			RStatus.speed = RStatus.speed + 0.1f;			
	}	
	public void updategroundspeed3(){
			RStatus.speed = RStatus.speed + 0.05f;			
	}
	public void updategroundspeed4(){
			RStatus.speed = RStatus.speed + 0.02f;			
	}		
	public void updategroundspeed5(){
			RStatus.speed = RStatus.speed + 0.01f;			
	}			
	public void updategroundgap(){
			RStatus.groundgap = RStatus.groundgap - 0.03f;
	}
	public void updategroundgap2(){
			RStatus.groundgap = RStatus.groundgap - 0.01f;
	}		
	public void updateswimspeed() {
		// Swim speed rises 0.4 per spawn only while under 12.
		if(RStatus.swimspeed < 12){
			RStatus.swimspeed = RStatus.swimspeed + 0.4f;
		}
	}
}
