/*
 * Runs the truck picker. The forward and back buttons step mode through SLIDER_MODE ONE to FOUR.
 * Each step saves the mode with PlayerData.SetModeID and publishes its texture number to
 * car_apply_texture and tractorselection.texture_no. MouseEventCall sets one-shot step flags that
 * Update consumes in the same frame, while the direction flags stay set and keep easing this
 * object's x toward the current mode's marker. The arrow buttons turn grey at the ends of the
 * range.
 */
using UnityEngine;

public class Slider : MonoBehaviour {

	public bool is_forward;
	public bool is_backward;
	public SLIDER_MODE mode;
	public GUITexture forward_gui_texture;
	public GUITexture backward_gui_texture;

	public Transform transform1;
	public Transform transform2;
	public Transform transform3;
	public Transform transform4;

	public Transform Truck_1;
	public Transform Truck_2;
	public Transform Truck_3;
	public Transform Truck_4;

	public int texture_1 = 1;
	public int texture_2 = 2;
	public int texture_3 = 3;
	public int texture_4 = 4;

	public static int car_apply_texture;

	/// <summary>
	/// These stay set after a click, unlike is_forward and is_backward, so the slide keeps easing
	/// on later frames.
	/// </summary>
	private bool is_right_direction;
	private bool is_left_direction;

	public GUITexture right_texture;
	public GUITexture left_texture;

	public Texture right_original_texture;
	public Texture left_original_texture;

	public Texture right_grey_texture;
	public Texture left_grey_texture;

	public AudioClip audio_clip;

	public float speed;

	/// <summary>
	/// Saves the arrows' starting textures as the originals, resets the selection to ONE and places
	/// each truck on its marker.
	/// </summary>
	public virtual void Start () {
		right_original_texture = right_texture.texture;
		left_original_texture = left_texture.texture;

		mode = SLIDER_MODE.ONE;
		PlayerData.SetModeID(mode);
		tractorselection.texture_no = car_apply_texture = getTexture(mode);
		Debug.Log("Mode "+mode);

		Truck_1.position = transform1.position;
		Truck_2.position = transform2.position;
		Truck_3.position = transform3.position;
		Truck_4.position = transform4.position;
	}
	
	public virtual void Update () {
		MouseEventCall();
		
		// Each step flag is cleared after one use, so one click moves the mode by exactly one.
		if(is_forward){

			mode = PositiveswitchMovement(mode);
			PlayerData.SetModeID(mode);
			tractorselection.texture_no = car_apply_texture = getTexture(mode);
			is_forward = !is_forward;
		}

		if(is_backward){
			mode = NegativeswitchMovement(mode);
			PlayerData.SetModeID(mode);
			tractorselection.texture_no = car_apply_texture = getTexture(mode);
			is_backward = !is_backward;
		}

		// Only the latest direction moves the slider. Before any click neither flag is set, so it
		// stays where it is.
		if(is_right_direction)MoveLerp(transform.position, GetTransform(mode).position);
		
		// The right arrow is grey only while moving right at FOUR. Any other state restores its
		// original texture, and the left arrow works the same way at ONE.
		if(is_right_direction && mode == SLIDER_MODE.FOUR)right_texture.texture = right_grey_texture;
		else right_texture.texture = right_original_texture;
		
		if(is_left_direction && mode == SLIDER_MODE.ONE)left_texture.texture = left_grey_texture;
		else left_texture.texture = left_original_texture;

		if(is_left_direction)MoveLerp(transform.position, GetTransform(mode).position);

	}

        public virtual void MouseEventCall()  {
            if(Input.GetMouseButtonDown(0)) {            
	            if(forward_gui_texture.HitTest(Input.mousePosition)) {
	            	audio.PlayOneShot(audio_clip);
	            	is_forward = true;
					is_backward = false;
	            	is_right_direction = true;
	            	is_left_direction = false;
	            }
	            if(backward_gui_texture.HitTest(Input.mousePosition)) {
	            	audio.PlayOneShot(audio_clip);
	            	is_forward = false;
	            	is_backward = true;
	            	is_right_direction = false;
	            	is_left_direction = true;
	            }
            }
        }

        /// <summary>
        /// Stops at FOUR. A forward click there still plays the sound and saves FOUR again.
        /// </summary>
        public virtual SLIDER_MODE PositiveswitchMovement(SLIDER_MODE current_mode) {
		switch(current_mode) {
			case SLIDER_MODE.ONE : return SLIDER_MODE.TWO;
			case SLIDER_MODE.TWO : return SLIDER_MODE.THREE;
			case SLIDER_MODE.THREE : return SLIDER_MODE.FOUR;
			case SLIDER_MODE.FOUR : return SLIDER_MODE.FOUR;
			default :
			Debug.Log("Error");
			return default(SLIDER_MODE);
		}
	}


	/// <summary>
	/// Stops at ONE, mirroring PositiveswitchMovement.
	/// </summary>
	public virtual SLIDER_MODE NegativeswitchMovement(SLIDER_MODE current_mode) {
		switch(current_mode) {
			case SLIDER_MODE.FOUR : return SLIDER_MODE.THREE;
			case SLIDER_MODE.THREE : return SLIDER_MODE.TWO;
			case SLIDER_MODE.TWO : return SLIDER_MODE.ONE;
			case SLIDER_MODE.ONE : return SLIDER_MODE.ONE;
			default :
			Debug.Log("Error");
			return default(SLIDER_MODE);
		}
	}


	/// <summary>
	/// Unlisted modes give texture number 0.
	/// </summary>
	public virtual int getTexture(SLIDER_MODE mode) {
		switch(mode){
			case SLIDER_MODE.ONE:
				return texture_1;
			case SLIDER_MODE.TWO:
				return texture_2;
			case SLIDER_MODE.THREE:
				return texture_3;
			case SLIDER_MODE.FOUR:
				return texture_4;
			default :
				return 0;
		}
	}

	public virtual Transform GetTransform(SLIDER_MODE current_mode) {
		switch(current_mode) {
			case SLIDER_MODE.ONE : return transform1;
			case SLIDER_MODE.TWO : return transform2;
			case SLIDER_MODE.THREE : return transform3;
			case SLIDER_MODE.FOUR : return transform4;
			default :
			return null;
		}
	}

	/// <summary>
	/// Moves x by speed*smoothDeltaTime of the remaining gap each frame, so the motion eases out.
	/// For example, speed 5 at 0.02 s closes 10% per frame, and y and z are kept.
	/// </summary>
	public virtual void MoveLerp(Vector3 from, Vector3 to) {
		float x = Mathf.Lerp(from.x, to.x, speed * Time.smoothDeltaTime);		
		Vector3 position = transform.position;
		position.x = x;
		transform.position = position;
	}
} // 파일 끝
