using UnityEngine;

/// <summary>
/// Corner trigger; matches the player by object name, not tag.
/// </summary>
public class Bottom_right : MonoBehaviour {
	
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnTriggerEnter(Collider collision)
	{
		// Any other entering collider resets the corner to not parked.
		if(collision.gameObject.name == "Player_car")	 
		 Car_parked._rightbottom = true;
		else 
		Car_parked._rightbottom = false;
	}
	
}
