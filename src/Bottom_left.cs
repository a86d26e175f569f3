using UnityEngine;

/// <summary>
/// Corner trigger; records whether the last object to enter was the tagged player car.
/// </summary>
public class Bottom_left : MonoBehaviour {
	public  bool hi;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnTriggerEnter(Collider collision)
	{
			// Any other collider entering clears the flag, even if the car is still inside.
			if(collision.gameObject.tag == "PlayerCar")
			{
			 Car_parked._leftbottom = true;
			 hi = true;
			}
		  else 
		  Car_parked._leftbottom = false;
		
		
		
		  
	}
	
}
