/*
 * Tracks whether contacts on this object involve a collider tagged Collider. Entering such a
 * contact sets isCollideEnter, and any exit clears it. Each stay callback recomputes
 * isTouchingCollider from the contacts, and isCollided follows it. Scanning stops once
 * GamePlayScript.isGameOver is true.
 */
using UnityEngine;

public class CollisionDetection : MonoBehaviour {

	private bool isCollided ;
	bool isCollideEnter;
	bool isTouchingCollider;
	void Start () {

	
	}
	
	// Update is called once per frame
	void Update () {
	
	
	}
	void OnCollisionEnter(Collision collision)
	{
		for(int i=0;i<collision.contacts.Length;i++)
		{
			ContactPoint contact = collision.contacts[i];
			Debug.Log(contact.thisCollider.name +"     "+contact.thisCollider.tag+"     "+contact.otherCollider.name+"    "+contact.otherCollider.tag);
			if(contact.thisCollider.tag=="Collider")
			{
				GameObject g = GameObject.FindGameObjectWithTag("GamePlay");
				isCollideEnter = true;
				break;
			}
		}
	}
	void OnCollisionExit(Collision collision)
	{
		isCollideEnter = false;
		Debug.Log("Exit Stay");
	}
	void OnCollisionStay(Collision collision)
	{	
		// isTouchingCollider ends true if any contact before the break is tagged; if the game is
		// over at the first contact, it keeps its previous value.
		for(int i=0;i<collision.contacts.Length;i++)
		{
			if(GamePlayScript.isGameOver)
			{
				break;
			}
			else
			{
				ContactPoint contact = collision.contacts[i];
				if(contact.otherCollider.tag =="Terrain")
				{
					
				}
				if(contact.thisCollider.tag=="Collider")
				{
					isTouchingCollider = true;
					break;
				}
				else
				{
					isTouchingCollider = false;
				}
			}
		}
		if(isTouchingCollider && !isCollided)
		{
			GameObject g = GameObject.FindGameObjectWithTag("GamePlay");
			isCollided = true;
		}
		else if(!isTouchingCollider)
		{
			isCollided = false;
		}
	}
}
