/*
 * Spins the object around its own up axis at rotation_speed degrees per second.
 */
using UnityEngine;

public class CarRotation : MonoBehaviour {

	public float rotation_speed;

	public virtual void Start () {
	
	}
	
	public virtual void Update () {
		transform.Rotate(Vector3.up * rotation_speed * Time.deltaTime);
	}
} // 파일 끝
