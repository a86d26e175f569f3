/*
 * Swings this object about its local X axis without end. It waits 5 s, turns -90 degrees over 5 s,
 * holds for 4 s, then turns +90 degrees back over 5 s.
 */
using UnityEngine;
using System.Collections;

public class Barrier : MonoBehaviour {

	public float y_offset;

	public virtual IEnumerator Start () {
		while(true){
			yield return new WaitForSeconds(5);
			yield return StartCoroutine(RotateDoor(new Vector3(-90,0, 0), 5));
			yield return new WaitForSeconds(4);
			yield return StartCoroutine(RotateDoor(new Vector3(90,0, 0), 5));
		}
	}

	public virtual IEnumerator RotateDoor(Vector3 rotate, float time){
		Quaternion initialRot = transform.localRotation;
		Quaternion targetRot = transform.localRotation * Quaternion.Euler(rotate);
		float t = 0;
		// t rises by deltaTime/time each frame. With time 5 that is 0.2 per second, so one swing
		// takes about 5 s.
		while(t < 1){
			transform.localRotation = Quaternion.Slerp(initialRot, targetRot, t);
			t += Time.deltaTime / time;
			yield return null;
		}
		// The loop exits before a slerp at t >= 1, so this assignment finishes the rotation
		// exactly.
		transform.localRotation = targetRot;
	}
} //파일 끝
