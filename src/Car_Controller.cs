/*
 * Drives a six-wheeled vehicle from touch and joystick input. Start moves the rigidbody's center
 * of mass to COM and gives both body parts the material chosen by tractorselection.texture_no.
 * Each physics step, FixedUpdate runs Controle to set drive torque, steering and a coasting brake,
 * and then Handbrake, which can override those torques. It then levels the body's tilt and spins
 * and steers the visible wheel meshes from their colliders.
 */
using UnityEngine;

public class Car_Controller : MonoBehaviour {
	public WheelCollider wheel_FL;
    public WheelCollider wheel_FR;
    public WheelCollider wheel_RL1;
    public WheelCollider wheel_RR1;
    public WheelCollider wheel_RL2;
    public WheelCollider wheel_RR2;
	
	public Transform wheel_FL_Trans;
    public Transform wheel_FR_Trans;
    public Transform wheel_RL1_Trans;
    public Transform wheel_RR1_Trans;
    public Transform wheel_RL2_Trans;
    public Transform wheel_RR2_Trans;
	
	public int maxtorque = 40;
	public float lowestSpeedAtspeed = 30;
	public float lowspeedsteerangle = 35f;
	public float highspeedsteerangle = 15f;
	public float deceleration = 40;
	
	public float currentspeed;
	public float topspeed = 50;
	public float maxreversespeed = 25;
	
	public bool braked;
	public float maxBrakeTorque = 100;
	
	public GUITexture joystickControl;
	public GameObject car_body, car_body2;
	
	public Material car1_D_texture, car2_D_texture, car3_D_texture, car4_D_texture;
	
	public Transform COM;
	// Use this for initialization
	void Start () {
		// centerOfMass is in local space, so the COM marker's world position is turned into it.
		rigidbody.centerOfMass = transform.InverseTransformPoint(COM.position);
		
		// Only values 1 to 4 change the material; any other value keeps the materials set in the
		// scene.
		if(tractorselection.texture_no == 1)
		{
			car_body.renderer.material = car1_D_texture;
			car_body2.renderer.material = car1_D_texture;
		}
		
		if(tractorselection.texture_no == 2)
		{
			car_body.renderer.material = car2_D_texture;
			car_body2.renderer.material = car2_D_texture;
		}
		
		if(tractorselection.texture_no == 3)
		{
			car_body.renderer.material = car3_D_texture;
			car_body2.renderer.material = car3_D_texture;
		}
		
		if(tractorselection.texture_no == 4)
		{
			car_body.renderer.material = car4_D_texture;
			car_body2.renderer.material = car4_D_texture;
		}
		
	}
	
	void FixedUpdate () {
		Controle();
		// Handbrake must run after Controle, because when braked it replaces the motor and brake
		// torque that Controle has just set.
		Handbrake();
		Quaternion rotation = transform.rotation;
		// Clearing the x and z quaternion components leaves only the yaw part, which holds the
		// body back from pitching or rolling.
		rotation.x = 0;
		transform.rotation = rotation;
		rotation = transform.rotation;
		rotation.z = 0;
		transform.rotation = rotation;
		 // rpm / 60 * 360 gives degrees per second, scaled here to one step: at 60 rpm and a 0.02
		 // s step the mesh turns 7.2 degrees.
		 wheel_FL_Trans.Rotate(wheel_FL.rpm / 60 * 360 * Time.deltaTime, 0, 0);
         wheel_FR_Trans.Rotate(wheel_FR.rpm / 60 * 360 * Time.deltaTime, 0, 0);
         wheel_RL1_Trans.Rotate(wheel_RL1.rpm / 60 * 360 * Time.deltaTime, 0, 0);
         wheel_RR1_Trans.Rotate(wheel_RR1.rpm / 60 * 360 * Time.deltaTime, 0, 0);
		 wheel_RL2_Trans.Rotate(wheel_RL1.rpm / 60 * 360 * Time.deltaTime, 0, 0);
         wheel_RR2_Trans.Rotate(wheel_RR1.rpm / 60 * 360 * Time.deltaTime, 0, 0);
		
		Vector3 angles = wheel_FL_Trans.localEulerAngles;
		angles.y = wheel_FL.steerAngle - wheel_FL_Trans.localEulerAngles.z;
		wheel_FL_Trans.localEulerAngles = angles;
		
		angles = wheel_FR_Trans.localEulerAngles;
		angles.y = wheel_FR.steerAngle - wheel_FR_Trans.localEulerAngles.z;
		wheel_FR_Trans.localEulerAngles = angles;
	}
	void Update(){}
	
	void Controle()
	{
		// Wheel circumference times rpm times 60 / 1000 gives km/h when the radius is in metres:
		// radius 0.5 at 100 rpm gives about 18.85, which rounds to 19.
		currentspeed = 2 * Mathf.PI * wheel_RL1.radius * wheel_RL1.rpm*60/1000;
		currentspeed = Mathf.Round(currentspeed);
		
		// Torque is applied only inside the forward and reverse limits; outside them the rear
		// wheels get none and coast.
		if(currentspeed < topspeed && currentspeed > -maxreversespeed)
		{
			wheel_RL1.motorTorque = maxtorque * TouchControl.moveCar;
		wheel_RR1.motorTorque = maxtorque * TouchControl.moveCar;
		
		wheel_RL2.motorTorque = maxtorque * TouchControl.moveCar;
		wheel_RR2.motorTorque = maxtorque * TouchControl.moveCar;
		}
		else
		{
			wheel_RL1.motorTorque = 0;
		wheel_RR1.motorTorque = 0;
		
		wheel_RL2.motorTorque = 0;
		wheel_RR2.motorTorque = 0;
		}
		
		
		float speedfactor = rigidbody.velocity.magnitude/lowestSpeedAtspeed;
		
		// Mathf.Lerp clamps speedfactor to 0..1, so the steering limit narrows from 35 to 15
		// degrees as speed rises to 30: at 15 m/s the limit is 25, which is then scaled by the
		// joystick's x.
		float currentsteerangle = Mathf.Lerp(lowspeedsteerangle,highspeedsteerangle,speedfactor);
		currentsteerangle*= ((SteeringControl)joystickControl.GetComponent(typeof(SteeringControl))).x;
		
		wheel_FL.steerAngle = currentsteerangle;
		wheel_FR.steerAngle = currentsteerangle;
		
		// With no throttle input, a light brake torque slows the rear wheels; any input releases
		// it.
		if(TouchControl.moveCar == 0)
		{
			wheel_RL1.brakeTorque = deceleration;
		wheel_RR1.brakeTorque = deceleration;
		
		wheel_RL2.brakeTorque = deceleration;
		wheel_RR2.brakeTorque = deceleration;
		}
		else 
		{
			wheel_RL1.brakeTorque = 0;
		    wheel_RR1.brakeTorque = 0;
		
		    wheel_RL2.brakeTorque = 0;
		    wheel_RR2.brakeTorque = 0;
		}
		
		
		
	}
	void Handbrake()
	{
		if(Input.GetButton("Jump") || TouchControl.handbrake ==true)
		 braked = true;
		 else
		 braked = false;
		 if(braked)
		 {
		
		
		
		
		wheel_RL1.brakeTorque = maxBrakeTorque;
		wheel_RR1.brakeTorque = maxBrakeTorque;
		
		wheel_RL1.motorTorque = 0;
		wheel_RR1.motorTorque = 0;
		
		wheel_RL2.brakeTorque = maxBrakeTorque;
		wheel_RR2.brakeTorque = maxBrakeTorque;
		
		wheel_RL2.motorTorque = 0;
		wheel_RR2.motorTorque = 0;
		
		 }
	}
	
}
