/*
 * Switches between a scene camera and a pair of driver cameras each time camera_gui is clicked,
 * and plays a click sound when LevelSelection.sound is set.
 */
using UnityEngine;

public class Change_camera : MonoBehaviour {

	public GameObject camera_driver;
	public GameObject camera_driver_back;
	public GameObject camera_scene;	
	public GUITexture camera_gui;
	public AudioClip audio_clip;

	/// <summary>
	/// The scene starts with only the scene camera active.
	/// </summary>
	public virtual void Awake(){		
		camera_scene.active = true;
		camera_driver.active = false;
		camera_driver_back.active = false;
	}

	public virtual void Start () {
	
	}
	
	public virtual void Update () {

		if (Input.GetMouseButtonDown (0)) {
			if (camera_gui.HitTest (Input.mousePosition)) {

				if(LevelSelection.sound)audio.PlayOneShot(audio_clip);

				// Whether camera_scene is active decides which way the toggle goes. The two driver
				// objects always switch together.
				if(camera_scene.active){
					camera_driver.active = true;
					camera_driver_back.active = true;
					camera_scene.active = false;
				} else {
					camera_scene.active = true;
					camera_driver.active = false;
					camera_driver_back.active = false;
				}
			}				
		}
	}
} // 파일 끝
