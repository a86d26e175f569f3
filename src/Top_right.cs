using UnityEngine;

/// <summary>
/// Corner trigger matching the player by object name only.
/// </summary>
public class Top_right : MonoBehaviour {
	
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnTriggerEnter(Collider collision)
	{
		if(collision.gameObject.name == "Player_car")
		 Car_parked._righttop = true;
		else 
		Car_parked._righttop = false;
	}
	
}
