using UnityEngine;

/// <summary>
/// Corner trigger accepting either a tag or a name of Player_car.
/// </summary>
public class Top_left : MonoBehaviour {
	
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnTriggerEnter(Collider collision)
	{
		// Whichever collider entered last decides the flag.
		if(collision.gameObject.tag =="Player_car" ||collision.gameObject.name == "Player_car")
		 Car_parked._lefttop = true;
		else 
		Car_parked._lefttop = false;
	}
	
}
