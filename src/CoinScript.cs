using UnityEngine;

public class CoinScript : MonoBehaviour 
{
	private Timer coinDestroyTimer;			//To enable setting coin to setActive = false after a particular time interval
	public bool isDestroyMe;		// True if Timer has finished. Coin is to be destroyed now
	private int coinLaneType;		//To check which lane does coin belong to. This will be used in CoinManager
	private float rotationSpeed;
	private bool collided;
	public bool IsRotate;
	
	AudioClip sound_coinGrab;
	
	public delegate void OnClickEvent(int q);
	public event OnClickEvent Coin_Tick;
	
	void Start () 
	{
		isDestroyMe = false;
		rotationSpeed = 2.0f;
		collided = false;

		sound_coinGrab = (AudioClip)Resources.Load ("Sounds/CoinGrab", typeof(AudioClip));
		gameObject.AddComponent (typeof(AudioSource));
	}
	
	public void SetTimer(Timer time)
	{
		time.reset ();		
		coinDestroyTimer = time;	//Setting current time to 0
	}
	
	public Timer GetTimer()
	{
		return (coinDestroyTimer);
	}
	
	public int GetLaneType()
	{
		return (coinLaneType);
	}
	
	public void SetLaneType(int t)
	{
		coinLaneType = t;
	}
	
	public void SetCollided(bool v)
	{
		// Only the first call has any effect. A rotation speed of 7 also serves as the collected
		// marker that Update checks.
		if (IsCollided () == false) 
		{
			collided = v;
			rotationSpeed = 7.0f;
			if (v == true && PlayerPrefs.GetInt ("sound") == 1)
				audio.Play();
		}
	}
	
	public bool IsCollided()
	{
		return (collided);
	}
	
	// Update is called once per frame
	void Update () 
	{

		if(IsRotate){
			transform.Rotate(0,rotationSpeed,0);
		}
		
		Vector3 t = transform.localScale;
		
		// Shrinks by 0.009 per frame, so scale 1 turns negative after 112 frames and the coin is
		// then deactivated.
		if (t.x > 0 && rotationSpeed == 7.0f) 
		{
			transform.localScale = new Vector3 (transform.localScale.x - 0.009f, transform.localScale.y - 0.009f, transform.localScale.z - 0.009f);
		} 
		else if(transform.localScale.x < 0) 
		{
			gameObject.SetActive (false);
		}
							
		// Expiry hides only coins that were not collected. It also hides the parent, so the coin
		// must have one.
		if ((IsCollided() == false) && coinDestroyTimer)
		{
			if (coinDestroyTimer.Toggle() == true)
			{
				isDestroyMe = true;
				gameObject.SetActive(false);
				transform.parent.gameObject.SetActive(false);
			}
		}
	}
	
	void ToggleDestroy(int t)
	{
		isDestroyMe = true;
	}
	
	void OnTriggerEnter(Collider collider)
	{
		if (IsCollided () == false) 
		{
			transform.parent.animation.Play("CoinCollisionAnimation");
			audio.PlayOneShot(sound_coinGrab);

			// Coin_Tick needs a subscriber, because raising an event with none attached throws.
			Coin_Tick (1);
			SetCollided (true);
		}
	}
}
