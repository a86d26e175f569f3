/*
 * Orbits this camera around target by touch drag, but only while TouchControl.controle_active is
 * false. Horizontal drag changes yaw, vertical drag changes pitch, pitch is kept between yMinLimit
 * and yMaxLimit, and the camera stays distance units from the target.
 */
using UnityEngine;

[AddComponentMenu("Camera-Control/Mouse Orbit")]
public class Camera_rotation: MonoBehaviour {
    public Transform target;
    public float distance = 10.0f;
    
    public float xSpeed = 250.0f;
    public float ySpeed = 120.0f;
    
    public int yMinLimit = -20;
    public int yMaxLimit = 80;
    
    private float x = 0.0f;
    private float y = 0.0f;
    
    public int xsign = 1;
    
    public virtual void Start () {
    }
    
    public virtual void LateUpdate () {
        if(TouchControl.controle_active == false) {

        	Vector3 localUp = transform.TransformDirection(Vector3.up);
	    Vector3 targetUp = target.transform.TransformDirection(Vector3.up);
	    // A negative dot product means the camera's up points against the target's up, and then
	    // xsign reverses horizontal drag.
	    if(Vector3.Dot(localUp, targetUp) < 0) xsign = -1;
	    else xsign = 1;

	    foreach(Touch touch in Input.touches){
	     if(touch.phase == TouchPhase.Moved){
	     	x += xsign *touch.deltaPosition.x * xSpeed * 0.02f;
	     	y -= touch.deltaPosition.y * ySpeed * 0.02f;

	     	y = ClampAngle(y, yMinLimit, yMaxLimit);
	     	
	     	Quaternion rotation = Quaternion.Euler(y, x, 0);
	    // Rotating (0,0,-distance) puts the camera behind the target along the new facing, and
	    // adding target.position centres the orbit on it.
	    Vector3 position = rotation * new Vector3(0.0f, 0.0f, -distance) + target.position;

		transform.localRotation = rotation;
	     	transform.position = position;
	     }
	    }
        }
    }
    
    /// <summary>
    /// Wraps the angle by 360 once when it is beyond ±360, then clamps it. For example, -400
    /// becomes -40, then -20 with the default limits.
    /// </summary>
    public static float ClampAngle(float angle, float min, float max) {
    	if (angle < -360F)
			angle += 360F;
		if (angle > 360F)
			angle -= 360F;
	return Mathf.Clamp (angle, min, max);
    }
} // 파일 끝
