/*
 * Shows a shrinking loading bar while a downward ray from this object hits one of Passengers, and
 * seats that passenger once the bar empties. Update raycasts each frame and stores the hit index
 * in temp. OnGUI shrinks and draws the bar and sets starttime when it is empty. Update then plays
 * a one-second walk-in, pauses other objects through GamePlayScript, sets IsSeated, sends temp to
 * the Destination component and hides the passenger.
 */
using UnityEngine;

public class Detection : MonoBehaviour {
	public bool startDetection;
	public float start;
	private Texture2D loading1;
	private Texture2D loading2;
	private Rect rect1;
	public GameObject[] Passengers;
	private int layerMask = 8;
	public GameObject indicate;
	public GameObject warning;
	public int timelimit;
	public bool IsSeated;
	public int temp;
	public bool displaybar = true;
	private GameObject body;
	private GameObject person;
	private Vector3 current;
	private GameObject cam;
	private Vector3 cuurentpo;
	private RaycastHit hit;
	private float time = 1;
	private bool starttime;
	private bool gamepause = true;
	public Detection () {}
	// Use this for initialization
	void Start () {
		startDetection = false;
		start = Time.time;
		loading1 = ((Texture2D) Resources.Load("GamePlay/loading1", typeof(Texture2D)));
		loading2 = ((Texture2D) Resources.Load("GamePlay/loading2", typeof(Texture2D)));
		rect1 = new Rect(Screen.width / 2 - Utils.getX(116) / 2, Utils.getY(100), Utils.getX(116), Utils.getY(20));
		cam = GameObject.Find("Main Camera");
		person = GameObject.Find("person");
	}
	
	// Update is called once per frame
	void Update () {
		if(GameTimer.UniversalTime == timelimit){
			warning.SetActive(true);
		}

		Vector3 fwd = transform.TransformDirection(Vector3.up);
		// Cleared every frame, so the bar advances only while the ray stays on a passenger.
		startDetection = false;
		//Display LoadingBar
		if(IsSeated == false && !GamePlayScript.isGamePaused){
			// fwd is the object's up axis, so this casts 20 units straight below it.
			if(Physics.Raycast(transform.position, -fwd, out hit, 20)){
				for(int i = 0; i < Passengers.Length; i++){
					if(hit.collider.gameObject == Passengers[i].gameObject ){
						//Start rendering LoadBar
						temp = i;
						startDetection = true;
					}
				}
				


			}else{

				// Both branches restore the bar to full width, and this runs only when the ray
				// hits nothing.
				if(hit.collider == null && startDetection == false){
					start = Time.time;
					rect1.width = Utils.getX(116);
					startDetection = false;
				}else{
					//Destory Rendeing LoadBar
					start = Time.time;
					rect1.width = Utils.getX(116);
					startDetection = false;
				}




			}
		}

		//Time Wait for 1 secs

		if(starttime == true && !GamePlayScript.isGamePaused){
			if(time>0)
			{
				// For one second the passenger's first child walks forward at 0.2 units per
				// second, with the animation at 3.5x speed.
				time -= Time.deltaTime;
				Passengers[temp].transform.GetChild(0).animation.Play();
				Passengers[temp].transform.GetChild(0).animation["walking animation"].speed = 3.5f;
				Passengers[temp].transform.GetChild(0).transform.Translate(0,0, 0.2f * Time.deltaTime);
				cam.GetComponent<GamePlayScript>().StopGameObjects(true);
			}
			else
			{
				time = 1;
				starttime = false;
				startDetection = false;
				// IsSeated stops further detection until set(false) is called.
				IsSeated = true;
				indicate.SetActive(true);
				transform.GetComponent("Destination").SendMessage("setarrayvalue",temp);
				transform.GetComponent("Destination").SendMessage("setbzy", true);
				cam.GetComponent<GamePlayScript>().StopGameObjects(false);
				Passengers[temp].SetActive(false);
			}
		}

	}

	public void set(bool istart){
		this.IsSeated = istart;
	}

	void OnGUI () {
		
		if(startDetection == true){


			// Shrinks by getX(0.5) per OnGUI call, which Unity may make several times a frame. The
			// texcoord width rect1.width / getX(116) crops loading2 to match, so at half width
			// only its left half shows.
			if(rect1.width > 0){
				rect1.width -= Utils.getX(0.5f);
				GUI.DrawTexture(new Rect(Screen.width / 2 - Utils.getX(116)/2, Utils.getY(100), Utils.getX(116), Utils.getY(20)), loading1);
				GUI.DrawTextureWithTexCoords(rect1, loading2, new Rect(0.0f, 0.0f, rect1.width / Utils.getX(116), 1.0f));
				
			}else{
				if(PlayerPrefs.GetInt("Mode") == 1){
					GameObject.FindGameObjectWithTag("GamePlay").GetComponent("GamePlayScript").SendMessage("RestartPassengerTime");
				}
				starttime = true;
			}

		}
	}
}
