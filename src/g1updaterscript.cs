/*
 * Spawns roadside objects, moving cars and coins ahead of the object it sits on, and awards score
 * as that object advances along z. Each frame Update maps x to one of three lanes and truncates z
 * to whole units. At set spacings it picks a prefab by a random roll and instantiates it ahead. A
 * previous/current pair per spawner stops a spacing from firing twice while z stays within the
 * same unit. The score, coin count, speed and swimming flags are static, so every instance and any
 * other script share one copy.
 */
using UnityEngine;

public class g1updaterscript : MonoBehaviour {

	public bool first;
	public int gap;
	public int previous;
	public int current;
	public int rand;
	public int item;
	public int groundheight;

	public static int carSpeed;
	public int cargap;
	public int carrand;
	public int previouscar;
	public int currentcar;

	public int scoregap;
	public int previousscore;
	public int currentscore;

	public int planegap;
	public int previousplane;
	public int currentplane;

	public int previouswhale;
	public int currentwhale;

	public static int score;
	public static int coincount;
	public static float x;
	public GUIText guiscore;
	public GUIText coinscore;
	public static bool water;
	 
	public float planeheight;

	public Transform builtCar0;
	public Transform coin;
	public Transform o1;
	public Transform o2;
	public Transform o3;
	public Transform o4;
	public Transform o5;
	public Transform o6;
	public Transform o7;
	public Transform o8;
	public Transform o9;
	public Transform o10;
	public Transform o11;
	public float o12;
	public Transform o13;
	public Transform o14;
	public Transform o15;

	public float xpos;
	public float coinpos;
	public int xposcount;
	public int carmul;

	public int whalemul;

	public int intpos;
	public int whalegap;
	public static bool swimming;
	public float whalepos;

	void Main () {
		planeheight = 0;
	}
	
	/// <summary>
	/// Start sets the spacings and resets the counters; swimming is static, so this clears it for
	/// all instances.
	/// </summary>
	void Start () {
		first=false;
		gap = 20;
		planegap=490;
		cargap = 20;
		scoregap=2;
		previous =0;
		previouswhale = 0;
		xpos = 0;
		xposcount=0;
		coinpos=0;
		carmul=1;
		whalegap = 30;
		swimming=false;
		whalepos=0;
		whalemul=1;
	}
	
	void Update () {

		// Lanes are x beyond 1 (right, 1.5), below -1 (left, -1.5) or between (centre, 0), with
		// xposcount 2, 0 or 1.
		if(transform.position.x>1){
			xpos = 1.5f;
			xposcount=2;
		}else if(transform.position.x<-1){
			xpos = -1.5f;
			xposcount=0;
		}else{
			xpos = 0;
			xposcount=1;
		}

		// The cast truncates toward zero, so z from 39.0 to 39.99 all give 39, and spawn checks
		// hold for every frame in that span.
		intpos = (int)transform.position.z;

		if(intpos>500)
			whalegap=20;


		//objects to the left and right
		if((intpos % gap)==0 && (intpos != 0)){
			// Runs only when truncated z is a nonzero multiple of gap; the comparison with
			// previous keeps it to one spawn per multiple.
			current = intpos;
			if( previous != current){
				// The roll covers 0 to 64: below 10 picks o1, 10 to 35 picks o2, 36 to 45 picks
				// o3, and 46 to 64 picks o4.
				rand = Random.Range(0,65);
				if(rand < 10){
					item=0;
				}else if (rand <= 35){
					item=1;
				}else if (rand <= 45){
					item = 2;
				}else if (rand <= 65){
					item = 3;
				}else if (rand <= 75){
					item=4;
				}else{
					item =5;
				}

				// Roadside objects appear in the player's current lane, gap units ahead; o1 and o4
				// are turned 180 degrees.
				switch (item) {
				case 0:
					Transform builtCar0 = Instantiate (o1, new Vector3 (xpos, 0, transform.position.z + gap), Quaternion.Euler (0, 180, 0));
					builtCar0.gameObject.active = true;
					break;
				case 1:
					Transform builtCar1 = Instantiate (o2, new Vector3 (xpos, 0, transform.position.z + gap), Quaternion.identity);
					builtCar1.gameObject.active = true;
					break;
				case 2:
					Transform builtCar2 = Instantiate (o3, new Vector3 (xpos, 0, transform.position.z + gap), Quaternion.identity);
					builtCar2.gameObject.active = true;
					break;
				case 3:
					Transform builtCar3 = Instantiate (o4, new Vector3 (xpos, 0, transform.position.z + gap), Quaternion.Euler (0, 180, 0));
					builtCar3.gameObject.active = true;
					break;
				case 4:
					Transform builtCar4 = Instantiate (o5, new Vector3 (xpos, 0, transform.position.z + gap), Quaternion.identity);
					builtCar4.gameObject.active = true;
					break;
				case 5:
					Transform builtCar5 = Instantiate (o6, new Vector3 (xpos, 0, transform.position.z + gap), Quaternion.identity);
					builtCar5.gameObject.active = true;
					break;
				}

			}
			// Set after the spawn block so later frames at the same z unit are skipped.
			previous = current;
		}

		//cars moving
		if(intpos%cargap==0 ){
			if(transform.position.z >0){
				currentcar = intpos;
				if(previouscar != currentcar){
					// The roll covers 0 to 44: below 8 picks o1, 8 to 20 picks o2, 21 to 35 picks
					// o3, and 36 to 44 picks o4.
					rand = Random.Range(0,45);
					if(rand < 8){
						item=0;
					}else if (rand <= 20){
						item=1;
					}else if (rand <= 35){
						item = 2;
					}else if (rand <= 45){
						item = 3;
					}else if (rand <= 65){
						item=4;
					}else if (rand <= 75){
						item =5;
					}else if (rand <= 90){
						item =6;
					}else{
						item =7;
					}

					switch (item) {
					case 0:
						Transform movingCar1 = Instantiate(o1,new Vector3(0,0,transform.position.z+cargap*carmul),Quaternion.Euler(0,180,0)); 
						movingCar1.gameObject.active=true;
						break;
					case 1:
						Transform movingCar2 = Instantiate(o2,new Vector3(0,0,transform.position.z+cargap*carmul),Quaternion.Euler(0,180,0)); 
						movingCar2.gameObject.active=true;
						break;
					case 2:
						Transform movingCar3 = Instantiate(o3,new Vector3(0,0,transform.position.z+cargap*carmul),Quaternion.Euler(0,180,0)); 
						movingCar3.gameObject.active=true;
						break;
					case 3:
						// o4 spawns only past z 250; earlier, the goto sends this case to spawn o5
						// instead, unrotated.
						if(intpos>250){
							Transform movingCar4 = Instantiate(o4,new Vector3(0,0,transform.position.z+cargap*carmul),Quaternion.Euler(0,180,0)); 
							movingCar4.gameObject.active=true;
							break;
						}else{
							item=4;

						}
						goto case 4;
					case 4:
						Transform movingCar5 = Instantiate(o5,new Vector3(0,0,transform.position.z+cargap*carmul),Quaternion.identity); 
						movingCar5.gameObject.active=true;
						break;
					case 5:
						Transform movingCar6 = Instantiate(o6,new Vector3(0,0,transform.position.z+cargap*carmul),Quaternion.Euler(0,180,0)); 
						movingCar6.gameObject.active=true;
						break;
					case 6:
						Transform movingCar7 = Instantiate(o7,new Vector3(0,0,transform.position.z+cargap*carmul),Quaternion.Euler(0,180,0)); 
						movingCar7.gameObject.active=true;
						break;
					case 7:
						Transform movingCar8 = Instantiate(o8,new Vector3(0,0,transform.position.z+cargap*carmul),Quaternion.Euler(0,180,0)); 
						movingCar8.gameObject.active=true;
						break;
					}

					// The coin always goes to a lane other than the player's: left lane gives 1.5,
					// centre or right gives -1.5.
					switch(xposcount){
					case 0:
						coinpos=1.5f;
						break;
					case 1:
						coinpos=-1.5f;
						break;
					case 2:
						coinpos=-1.5f;
						break;
					}

					// Random.Range(0,100) returns 0 to 99, so half the rolls place a coin, cargap
					// ahead.
					if(Random.Range(0,100)<50){
						Transform dcoin1 = Instantiate(coin,new Vector3(coinpos,0,transform.position.z+cargap),Quaternion.identity); 
						dcoin1.gameObject.active = true;
					}

				}
				previouscar = currentcar;
			}
		}




		// Score is added only while z mod scoregap lies strictly between 0 and 1, which with
		// scoregap 2 is the first unit of each two-unit step.
		if(transform.position.z%scoregap>0)
		{
			if(transform.position.z%scoregap<1)
			{
				// For example, z 10.5 gives 10.5 mod 2 = 0.5 and currentscore 5; if previousscore
				// was 4, score rises by 8.
				currentscore = (int)(transform.position.z/scoregap);
				if(previousscore != currentscore)
					score = score + 8;
				previousscore = (int)(transform.position.z/scoregap);
			}
		}

		
		
	}
	
}
