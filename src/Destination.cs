/*
 * Drives taxi drop-offs. Each frame it casts a ray 20 units along this object's local down axis,
 * and when the hit collider's name matches an entry in Endingpoints, OnGUI drains a progress bar.
 * When the bar empties, Update runs a one-second sequence that walks the passenger and stops game
 * objects through GamePlayScript. It then pays rupees, decrements the passengers count, and ends
 * the game when that count reaches zero. Callers mark the active ending point through
 * setarrayvalue and setbzy.
 */
using UnityEngine;

public class Destination : MonoBehaviour {
	public bool displaybar = true;

	public bool startDetection;
	int layerMask = 8;
	public float start;

	private Texture2D loading1;
	private Texture2D loading2;
	
	private Rect rect1;

	public  bool hired;
	GameObject car;
	public GameObject MoneyIndication;
	public GameObject rentmoney;
	GameObject passenger;
	int money;
	int gameover;
	GameObject passengerEnd;
	public int previous;
	bool bzy;
	
	float speed=2.5f;


	void Start () {
		cam = GameObject.Find("Main Camera");
		passengerEnd = GameObject.Find("passengerEnd");
		startDetection = false;
		start = Time.time;
		loading1 = (Texture2D)Resources.Load("GamePlay/loading1",typeof(Texture2D));
		loading2 = (Texture2D)Resources.Load("GamePlay/loading2",typeof(Texture2D));
		rect1 = new Rect(Screen.width/2-Utils.getX (116)/2,Utils.getY(100),Utils.getX(116),Utils.getY(20));
		// Seeds the passengers count that each completed trip decrements, and resets
		// RemainingCustomer, which counts completed trips.
		PlayerPrefs.SetInt("passengers",totalpassengers);
		PlayerPrefs.SetInt ("RemainingCustomer", 0);
		PlayerPrefs.Save ();
		//****this piece of code is to find the gameobject which is a taxi
		car = GameObject.Find("taxi1");
		Debug.Log(car.name);
		hired =false;
		
	}
	public GameObject indicate;

	public GameObject[] Endingpoints;

	public int totalpassengers;

	float total;

	public bool timerFlag;
	float timer=1;

	int temp;

	RaycastHit hit;
	bool starttime;
	GameObject cam;
	int RemainingCustomer;
	void Update () {


		Vector3 fwd = transform.TransformDirection(Vector3.up);
		// Cleared every frame, so it is true only on frames where the ray currently hits an ending
		// point.
		startDetection = false;
		//Destination detection
		if (Physics.Raycast(transform.position, -fwd, out hit, 20f) && !GamePlayScript.isGamePaused)
		{
			// temp keeps the index of the last matching point. A hit on any other collider stops
			// the drain but leaves the bar width unchanged.
			for(int i = 0 ; i < Endingpoints.Length ; i ++)
			{
				if(hit.collider.name == Endingpoints[i].gameObject.name)
				{
					startDetection = true;
					temp = i;
				}
			}
		}
		else if(hit.collider == null && startDetection == false)
		{
			// A miss or a paused game refills the bar to its full width and restarts the
			// timestamp.
			start = Time.time;
			rect1.width = Utils.getX(116);
			startDetection = false;
		}
		else
		{
			start = Time.time;
			rect1.width = Utils.getX(116);
			startDetection = false;
		}
		//For depawning npcs
		if(bzy)
		{
			// While bzy is set, the point at previous is kept active each frame; the trip's final
			// step clears bzy and hides that point.
			Endingpoints[previous].SetActive(true);
		}
		if(starttime && !GamePlayScript.isGamePaused)
		{
			car.GetComponent("Detection").SendMessage("set",false);
			/******************* Drop mode *********************/
			
			if(PlayerPrefs.GetInt("Mode") == 1)
			{
				// timer counts down from 1 by frame time, so the walking phase lasts about one
				// second at any frame rate; it is reset to 1 when the phase ends.
				if(timer>0)
				{
					timer =timer-Time.deltaTime;
					
					Endingpoints[previous].transform.GetChild (0).gameObject.SetActive(true);
					Endingpoints[temp].transform.GetChild (0).animation.Play();
					Endingpoints[temp].transform.GetChild (0).animation["walking animation"].speed = 3.5f;
					// Moves the passenger forward 0.2 units per second, about 0.2 units over the
					// whole phase.
					Endingpoints[temp].transform.GetChild (0).Translate(0,0,0.2f*Time.deltaTime);
					cam.GetComponent<GamePlayScript>().StopGameObjects(true);
				}
				else
				{
					// Releases the stopped objects and pays 15 rupees for a drop; pickup mode
					// below pays 10.
					cam.GetComponent<GamePlayScript>().StopGameObjects(false);
					starttime = false;
					timer = 1;
					indicate.SetActive(false);
					MoneyIndication.SetActive(true);
					GameObject.FindGameObjectWithTag("GamePlay").GetComponent("GamePlayScript").SendMessage("RestartPassengerTime");
					startDetection = false;
					if(PlayerPrefs.GetInt("rupees")==0)
					{
						PlayerPrefs.SetInt("rupees",PlayerPrefs.GetInt("rupees")+15);
						PlayerPrefs.Save();
					}
					else
					{
						PlayerPrefs.SetInt("rupees",(PlayerPrefs.GetInt("rupees")+15));
						PlayerPrefs.Save();
					}

					PlayerPrefs.SetInt("passengers",(PlayerPrefs.GetInt("passengers")-1));
					PlayerPrefs.Save();
					PlayerPrefs.SetInt ("RemainingCustomer", PlayerPrefs.GetInt ("RemainingCustomer") + 1);
					// The last passenger ends the game through SetGameOverWithCrash with argument
					// 1.
					if(PlayerPrefs.GetInt("passengers")==0)
					{
						GameObject.FindGameObjectWithTag("GamePlay").GetComponent("GamePlayScript").SendMessage("SetGameOverWithCrash",1);
					}
					bzy=false;
					Endingpoints[previous].SetActive(false);
				}
			}
			//*************************************************
			
			//**************************pickup mode*******************
			else
			{

				if( timer>0)
				{
					timer = timer-Time.deltaTime;
					Endingpoints[previous].transform.GetChild(0).gameObject.SetActive(true);
					Endingpoints[temp].transform.GetChild (0).animation.Play();
					Endingpoints[temp].transform.GetChild(0).animation["walking animation"].speed = 3.5f;
					Endingpoints[temp].transform.GetChild(0).Translate(0,0,0.2f*Time.deltaTime);
					cam.GetComponent<GamePlayScript>().StopGameObjects(true);
				}
				else
				{
					cam.GetComponent<GamePlayScript>().StopGameObjects(false);
					starttime = false;
					MoneyIndication.SetActive(true);
					timer =1;
					indicate.SetActive(false);
					startDetection=false;
					if(PlayerPrefs.GetInt("rupees")==0)
					{
						PlayerPrefs.SetInt("rupees",(PlayerPrefs.GetInt("rupees")+10));
						PlayerPrefs.Save();
					}
					else
					{
						PlayerPrefs.SetInt("rupees",(PlayerPrefs.GetInt("rupees")+10));
						PlayerPrefs.Save();
					}
					PlayerPrefs.SetInt("passengers",(PlayerPrefs.GetInt("passengers")-1));
					PlayerPrefs.Save();
					PlayerPrefs.SetInt ("RemainingCustomer", PlayerPrefs.GetInt ("RemainingCustomer") + 1);
					if(PlayerPrefs.GetInt("passengers")==0)
					{
						// Pickup mode also stores Unlock as yes when the last passenger is served.
						PlayerPrefs.SetString("Unlock","yes");
						GameObject.FindGameObjectWithTag("GamePlay").GetComponent("GamePlayScript").SendMessage("SetGameOverWithCrash",1);
					}
					bzy=false;
					Endingpoints[previous].SetActive(false);
				}
				
				
			}
		}
		//*******************************

	}
	
	public void setarrayvalue(int val){
		previous = val;
	}

	public void setbzy(bool set)
	{
		bzy = set;
	}

	void OnGUI()
	{
		if(startDetection)
		{
			// The bar shrinks by a fixed amount per OnGUI call, so its duration depends on how
			// often OnGUI runs. At zero width it sets starttime, which Update acts on.
			if(rect1.width > 0)
			{
				rect1.width = rect1.width-Utils.getX(0.5f);
				GUI.DrawTexture(new Rect(Screen.width/2-Utils.getX (116)/2,Utils.getY(100),Utils.getX(116),Utils.getY(20)),loading1);
				// The fill texture is drawn with a UV width equal to the remaining fraction, so it
				// is cropped rather than squashed.
				GUI.DrawTextureWithTexCoords(rect1,loading2,new Rect(0,0,rect1.width/Utils.getX(116),1.0f));
			}
			else
			{
				starttime = true;
			}
		}
	}

}
