/// <summary>
/// Runs the play loop of a touch-driven parking level and the menu scenes around it. Car_parked
/// checks the static _lefttop flag, its own collision flag and Timer.timeup every frame to choose
/// which result object to show, then shuts down driving input, timer and looping sound while one is
/// up. TouchControl turns touches on the accelerator, brake and gear buttons into the static
/// moveCar and handbrake values, SteeringControl turns a dragging finger into a wheel angle drawn
/// with GUI, and Timer counts elapsed time until two minutes. The result, splash and menu
/// components load another scene through a coroutine after a 0.5 s wait. Components share state
/// through public static fields, which outlive scene loads, so Awake or Start resets them.
/// </summary>
[System.Serializable]
public class Car_parked : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Of the four corner flags, this class reads only _lefttop, and it alone triggers the win
	/// branch in Update. Awake clears all four whenever a scene with this component loads, so a win
	/// cannot carry into the next scene.
	/// </summary>
	[System.NonSerialized]
	public static bool _lefttop;
	[System.NonSerialized]
	public static bool _leftbottom;
	[System.NonSerialized]
	public static bool _righttop;
	[System.NonSerialized]
	public static bool _rightbottom;
	/// <summary>
	/// Set by OnCollisionEnter on touching an object tagged "Collision" and cleared in Start; while
	/// set and no win is flagged, Update shows the lose screen every frame.
	/// </summary>
	public bool _collision;
	public UnityEngine.GameObject winscreen;
	public UnityEngine.GameObject losescreen;
	public UnityEngine.GameObject timeupscreen;
	public UnityEngine.GameObject congscreen;
	public UnityEngine.GameObject control;
	/// <summary>
	/// Scene index of the final level: a win in that scene shows congscreen instead of winscreen.
	/// </summary>
	public int last_level = 22;
	public UnityEngine.GameObject timer;
	public UnityEngine.AudioSource audio_source;
	public UnityEngine.AudioSource audio_source1;
	public UnityEngine.AudioSource audio_source2;
	public UnityEngine.AudioSource audio_source3;
	public UnityEngine.AudioClip car_start;
	public UnityEngine.AudioClip car_crash_clip;
	public UnityEngine.AudioClip BG_clip;
	public UnityEngine.AudioClip Acc;
	/// <summary>
	/// Screen area of the accelerator button; touches inside it raise the engine loop's volume in
	/// Update.
	/// </summary>
	public UnityEngine.GUITexture _Acc;
	/// <summary>
	/// Update writes this every frame: false while any result object is active, true otherwise.
	/// </summary>
	[System.NonSerialized]
	public static bool cameracontrol = true;
	public virtual void Awake()
	{
		UnityEngine.Input.multiTouchEnabled = true;
		Car_parked._lefttop = false;
		Car_parked._leftbottom = false;
		Car_parked._righttop = false;
		Car_parked._rightbottom = false;
	}
	public virtual void Start()
	{
		// Four sources are added to the main camera at runtime, one per clip: start, crash,
		// looping background and looping engine. The engine loop starts at volume 0, and only a
		// touch held on the accelerator makes it audible.
		this.audio_source = (UnityEngine.AudioSource)UnityEngine.Camera.mainCamera.gameObject.AddComponent(typeof(UnityEngine.AudioSource));
		this.audio_source.clip = this.car_start;
		this.audio_source.playOnAwake = false;
		this.audio_source.volume = 0.7f;
		this.audio_source1 = (UnityEngine.AudioSource)UnityEngine.Camera.mainCamera.gameObject.AddComponent(typeof(UnityEngine.AudioSource));
		this.audio_source1.clip = this.car_crash_clip;
		this.audio_source1.playOnAwake = false;
		this.audio_source2 = (UnityEngine.AudioSource)UnityEngine.Camera.mainCamera.gameObject.AddComponent(typeof(UnityEngine.AudioSource));
		this.audio_source2.clip = this.BG_clip;
		this.audio_source2.playOnAwake = false;
		this.audio_source2.loop = true;
		this.audio_source2.volume = 0.7f;
		this.audio_source3 = (UnityEngine.AudioSource)UnityEngine.Camera.mainCamera.gameObject.AddComponent(typeof(UnityEngine.AudioSource));
		this.audio_source3.clip = this.Acc;
		this.audio_source3.playOnAwake = false;
		this.audio_source3.loop = true;
		this.audio_source3.volume = 0;
		// Puts the level into its play state: controls and timer on, every result object off.
		this._collision = false;
		this.control.active = true;
		this.timer.active = true;
		this.losescreen.active = false;
		this.winscreen.active = false;
		this.timeupscreen.active = false;
		this.congscreen.active = false;
		// Sounds begin only when LevelSelection.sound is set; with it off, audio_source3 never
		// plays and the volume changes in Update have no audible effect.
		if (LevelSelection.sound)
		{
			this.audio_source.PlayOneShot(this.car_start);
			this.audio_source2.Play();
			this.audio_source3.Play();
		}
	}
	public virtual void Update()
	{
		{
			// Each frame, every touch held on the accelerator adds 0.15 to the engine volume,
			// capped at 0.65, and 0.1 is taken off once afterwards regardless. With one held touch
			// from 0 the volume goes 0.05, 0.1, 0.15 and so on, settling at 0.55 (0.7 capped to
			// 0.65, minus 0.1). After release it falls by 0.1 per frame.
			int _i = 0;
			while (_i < UnityEngine.Input.touchCount)
			{
				UnityEngine.Touch touch = UnityEngine.Input.GetTouch(_i);
				if (touch.phase == UnityEngine.TouchPhase.Began || touch.phase == UnityEngine.TouchPhase.Stationary)
				{
					if (this._Acc.GetScreenRect().Contains(touch.position))
					{
						this.audio_source3.volume = this.audio_source3.volume + 0.15f;
						if (this.audio_source3.volume > 0.65f)
						{
							this.audio_source3.volume = 0.65f;
						}
					}
				}
				_i += 1;
			}
		}
		this.audio_source3.volume = this.audio_source3.volume - 0.1f;
		// Priority order: a left-top win beats a collision, which beats the time-up. If none
		// holds, the controls stay on and the lose, win and time-up objects stay off.
		if (Car_parked._lefttop)
		{
			this.control.active = false;
			this.losescreen.active = false;
			this.timeupscreen.active = false;
			// Making the body kinematic stops physics from moving the car while the result screen
			// is up.
			this.GetComponent<UnityEngine.Rigidbody>().isKinematic = true;
			if (this.last_level == UnityEngine.Application.loadedLevel)
			{
				this.congscreen.active = true;
				this.winscreen.active = false;
			}
			else
			{
				this.winscreen.active = true;
				this.congscreen.active = false;
			}
			// This block runs on every frame while _lefttop stays set. The saved level is advanced
			// only when the loaded scene index equals PlayerData.getLevel(); in any other scene
			// the saved level is left as it is.
			LevelManager.current_level = PlayerData.getLevelMode(UnityEngine.Application.loadedLevel);
			if (PlayerData.getLevel() == UnityEngine.Application.loadedLevel)
			{
				UnityEngine.Debug.Log("Hi value ");
				PlayerData.SetLevel(PlayerData.getCurrentLevel(PlayerData.getCurrentNextLevel(LevelManager.current_level)));
			}
		}
		else
		{
			if (this._collision)
			{
				this.control.active = false;
				this.losescreen.active = true;
				this.winscreen.active = false;
				this.timeupscreen.active = false;
			}
			else
			{
				if (Timer.timeup)
				{
					this.control.active = false;
					this.losescreen.active = false;
					this.winscreen.active = false;
					this.timeupscreen.active = true;
				}
				else
				{
					this.control.active = true;
					this.losescreen.active = false;
					this.winscreen.active = false;
					this.timeupscreen.active = false;
				}
			}
		}
		// Once any result object is active, this block zeroes driving input, hides the timer and
		// controls and stops both looping sources. It does so again on every frame the screen
		// stays up, and it also stores the string "True" under the "AD" preference key.
		if (this.losescreen.active || this.winscreen.active || this.timeupscreen.active || this.congscreen.active)
		{
			TouchControl.moveCar = 0;
			Car_parked.cameracontrol = false;
			this.timer.active = false;
			this.control.active = false;
			this.audio_source2.Stop();
			this.audio_source3.Stop();
			UnityEngine.PlayerPrefs.SetString("AD", "True");
		}
		else
		{
			Car_parked.cameracontrol = true;
			this.timer.active = true;
		}
	}
	/// <summary>
	/// Only objects tagged "Collision" count. The crash clip is skipped if the win screen is
	/// already showing, but _collision is still set. Update tests _lefttop first, so a win is never
	/// replaced by the lose screen.
	/// </summary>
	public virtual void OnCollisionEnter(UnityEngine.Collision collision)
	{
		if (collision.gameObject.tag == "Collision")
		{
			if (LevelSelection.sound)
			{
				this.audio_source2.Stop();
				this.audio_source3.Stop();
				if (!this.winscreen.active)
				{
					this.audio_source1.PlayOneShot(this.car_crash_clip);
				}
			}
			this._collision = true;
		}
	}
}
/// <summary>
/// Turns one finger's circular drag around the wheel's centre into finalangle, limited to one full
/// turn either way. When that finger lifts or leaves the touch area, the wheel springs back to 0.
/// Field x gives the angle as a fraction of a turn.
/// </summary>
[System.Serializable]
public class SteeringControl : UnityEngine.MonoBehaviour
{
	public UnityEngine.Texture2D wheel;
	public UnityEngine.Rect rect;
	public UnityEngine.Rect touchrect;
	public UnityEngine.Vector2 pivotpoint;
	public UnityEngine.Vector2 tpos1;
	public UnityEngine.Vector2 tpos2;
	public float finalangle;
	public float angletpos1;
	public float angletpos1final;
	public float angletpos2;
	public float angletpos2final;
	public float angletpos3final;
	public bool returning;
	/// <summary>
	/// Multiplier on each frame's change in angle; at 1 the wheel follows the finger one to one.
	/// </summary>
	public float factor = 1;
	/// <summary>
	/// fingerId of the touch steering the wheel; -1 means no finger holds it.
	/// </summary>
	public int fingerid = -1;
	public virtual void Start()
	{
	}
	public virtual void Awake()
	{
		UnityEngine.Input.multiTouchEnabled = true;
		int resolution_Width = UnityEngine.Screen.width;
		int resolution_Height = UnityEngine.Screen.height;
		// rect is where the wheel is drawn and touchrect is a slightly larger hit area around it,
		// both in top-down GUI coordinates near the bottom left. Both tests can pass, and then the
		// second, smaller layout wins because it runs last; for example, 800x320 gets the
		// 160-pixel wheel.
		if (resolution_Width > 480 || resolution_Height > 320)
		{
			this.rect = new UnityEngine.Rect(20, UnityEngine.Screen.height - 300, 280, 280);
			this.touchrect = new UnityEngine.Rect(10, UnityEngine.Screen.height - 315, 300, 300);
		}
		if (resolution_Width < 481 || resolution_Height < 321)
		{
			this.rect = new UnityEngine.Rect(20, UnityEngine.Screen.height - 165, 160, 160);
			this.touchrect = new UnityEngine.Rect(15, UnityEngine.Screen.height - 175, 175, 175);
		}
	}
	public virtual void Update()
	{
		// Centre of the drawn wheel: angles are measured around it and OnGUI rotates around it.
		this.pivotpoint = new UnityEngine.Vector2(this.rect.x + (this.rect.width / 2), this.rect.y + (this.rect.height / 2));
		if (this.returning)
		{
			// The wheel returns at 250 degrees per second, so a full 360-degree turn takes about
			// 1.44 s to unwind.
			this.finalangle = UnityEngine.Mathf.MoveTowards(this.finalangle, 0, UnityEngine.Time.deltaTime * 250);
		}
		int TouchCount = UnityEngine.Input.touchCount;
		{
			int _i = 0;
			while (_i < TouchCount)
			{
				UnityEngine.Touch touch = UnityEngine.Input.GetTouch(_i);
				// Touch y counts up from the bottom of the screen; flipping it matches the
				// top-down GUI rects.
				UnityEngine.Vector2 screenpos = new UnityEngine.Vector2(touch.position.x, UnityEngine.Screen.height - touch.position.y);
				if (touch.phase == UnityEngine.TouchPhase.Began)
				{
					// A new touch inside the area takes the wheel and records its angle as the
					// starting reference; the wheel does not turn until that finger moves.
					if (this.touchrect.Contains(screenpos))
					{
						this.returning = false;
						this.tpos1 = screenpos;
						this.fingerid = touch.fingerId;
						UnityEngine.Vector2 final1 = this.tpos1 - this.pivotpoint;
						// Negative angles are shifted into 0..360.
						this.angletpos1 = UnityEngine.Mathf.Atan2(final1.y, final1.x) * UnityEngine.Mathf.Rad2Deg;
						if (this.angletpos1 < 0)
						{
							this.angletpos1 = 360 + this.angletpos1;
						}
						this.angletpos1final = this.angletpos1;
					}
				}
				if (touch.phase == UnityEngine.TouchPhase.Moved || touch.phase == UnityEngine.TouchPhase.Stationary)
				{
					if (this.touchrect.Contains(screenpos) && touch.fingerId == this.fingerid)
					{
						this.tpos2 = screenpos;
						UnityEngine.Vector2 final2 = this.tpos2 - this.pivotpoint;
						this.angletpos2 = UnityEngine.Mathf.Atan2(final2.y, final2.x) * UnityEngine.Mathf.Rad2Deg;
						if (this.angletpos2 < 0)
						{
							this.angletpos2 = 360 + this.angletpos2;
						}
						this.angletpos2final = this.angletpos2;
						// The change from the previous reference is wrapped into -180..180 so that
						// crossing the 0/360 seam does not jump. For example, going from 350 to 10
						// gives -340, plus 360 makes 20 degrees. The current angle then becomes
						// the reference for the next frame.
						this.angletpos3final = this.angletpos2final - this.angletpos1final;
						if (this.angletpos3final > 180f)
						{
							this.angletpos3final = this.angletpos3final - 360f;
						}
						if (this.angletpos3final < -180f)
						{
							this.angletpos3final = this.angletpos3final + 360f;
						}
						this.finalangle += this.angletpos3final * this.factor;
						this.angletpos1final = this.angletpos2final;
						// Limits the accumulated angle to one full turn in either direction.
						this.finalangle = UnityEngine.Mathf.Clamp(this.finalangle, -360, 360);
					}
				}
				// For any live touch, the steering finger leaving touchrect releases the wheel.
				// While no finger steers, any live touch inside the area takes over. The reference
				// set on takeover is left in -180..180, and the delta wrapping above absorbs the
				// difference from the 0..360 angles.
				if (!(touch.phase == UnityEngine.TouchPhase.Ended || touch.phase == UnityEngine.TouchPhase.Canceled))
				{
					if (touch.fingerId == this.fingerid)
					{
						if (!this.touchrect.Contains(screenpos))
						{
							this.fingerid = -1;
							this.returning = true;
						}
					}
					if (this.fingerid < 0)
					{
						if (this.touchrect.Contains(screenpos))
						{
							this.returning = false;
							this.fingerid = touch.fingerId;
							// The finger's angle here is the reference for its next move.
							UnityEngine.Vector2 picked = screenpos - this.pivotpoint;
							this.angletpos1final = UnityEngine.Mathf.Atan2(picked.y, picked.x) * UnityEngine.Mathf.Rad2Deg;
						}
					}
				}
				if (touch.phase == UnityEngine.TouchPhase.Ended || touch.phase == UnityEngine.TouchPhase.Canceled)
				{
					// Any touch that ends inside the area releases the wheel, whichever finger it is.
					if (this.touchrect.Contains(screenpos))
					{
						this.fingerid = -1;
						this.returning = true;
					}
				}
				_i += 1;
			}
		}
	}
	public virtual void OnGUI()
	{
		UnityEngine.Matrix4x4 savematrix = UnityEngine.GUI.matrix;
		// The rotation applies to GUI.matrix only while the wheel texture is drawn; restoring the
		// saved matrix keeps later GUI draws unrotated.
		UnityEngine.GUIUtility.RotateAroundPivot(this.finalangle, this.pivotpoint);
		UnityEngine.GUI.DrawTexture(this.rect, this.wheel);
		UnityEngine.GUI.matrix = savematrix;
		// Angle as a fraction of a turn, in -1..1; for example, 90 degrees gives 0.25.
		this.x = this.finalangle / 360;
	}
	public float x;
}
/// <summary>
/// Waits for a click on Playagain, plays the click clip if sound is on, and loads scene 0 after 0.5
/// s.
/// </summary>
[System.Serializable]
public class GameWin : UnityEngine.MonoBehaviour
{
	public UnityEngine.GUITexture Playagain;
	public UnityEngine.AudioClip audio_clip;
	public virtual void Update()
	{
		if (UnityEngine.Input.GetMouseButtonDown(0) && this.Playagain.HitTest(UnityEngine.Input.mousePosition))
		{
			if (LevelSelection.sound)
			{
				this.audio.PlayOneShot(this.audio_clip);
			}
			this.StartCoroutine(this.LoadGamePlay(0.5f));
		}
	}
	public virtual System.Collections.IEnumerator LoadGamePlay(float time)
	{
		yield return new UnityEngine.WaitForSeconds(time);
		UnityEngine.Application.LoadLevel(0);
	}
}
/// <summary>
/// Playagain reloads the current scene and Levelselection loads scene _levelselection, each after
/// 0.5 s. Both tests run on the same click.
/// </summary>
[System.Serializable]
public class LoseScreen : UnityEngine.MonoBehaviour
{
	public UnityEngine.GUITexture Playagain;
	public UnityEngine.GUITexture Levelselection;
	public int _levelselection;
	public UnityEngine.AudioClip audio_clip;
	public virtual void Update()
	{
		if (UnityEngine.Input.GetMouseButtonDown(0))
		{
			if (this.Playagain.HitTest(UnityEngine.Input.mousePosition))
			{
				if (LevelSelection.sound)
				{
					this.audio.PlayOneShot(this.audio_clip);
				}
				this.StartCoroutine(this.LoadGamePlay(0.5f));
			}
			if (this.Levelselection.HitTest(UnityEngine.Input.mousePosition))
			{
				if (LevelSelection.sound)
				{
					this.audio.PlayOneShot(this.audio_clip);
				}
				this.StartCoroutine(this.LevelSelect(0.5f));
			}
		}
	}
	public virtual System.Collections.IEnumerator LoadGamePlay(float time)
	{
		yield return new UnityEngine.WaitForSeconds(time);
		UnityEngine.Application.LoadLevel(UnityEngine.Application.loadedLevel);
	}
	public virtual System.Collections.IEnumerator LevelSelect(float time)
	{
		yield return new UnityEngine.WaitForSeconds(time);
		UnityEngine.Application.LoadLevel(this._levelselection);
	}
}
[System.Serializable]
public class WinScreen : UnityEngine.MonoBehaviour
{
	public UnityEngine.GUITexture Playagain;
	public UnityEngine.GUITexture NextLevel;
	public int level;
	public UnityEngine.AudioClip audio_clip;
	/// <summary>
	/// level is captured at Start, so NextLevelSelect loads the scene after the one this started
	/// in; from scene 5 it loads scene 6.
	/// </summary>
	public virtual void Start()
	{
		this.level = UnityEngine.Application.loadedLevel;
	}
	public virtual void Update()
	{
		if (UnityEngine.Input.GetMouseButtonDown(0))
		{
			if (this.Playagain.HitTest(UnityEngine.Input.mousePosition))
			{
				if (LevelSelection.sound)
				{
					this.audio.PlayOneShot(this.audio_clip);
				}
				this.StartCoroutine(this.LoadGamePlay(0.5f));
			}
			if (this.NextLevel.HitTest(UnityEngine.Input.mousePosition))
			{
				if (LevelSelection.sound)
				{
					this.audio.PlayOneShot(this.audio_clip);
				}
				this.StartCoroutine(this.NextLevelSelect(0.5f));
			}
		}
	}
	public virtual System.Collections.IEnumerator LoadGamePlay(float time)
	{
		yield return new UnityEngine.WaitForSeconds(time);
		UnityEngine.Application.LoadLevel(UnityEngine.Application.loadedLevel);
	}
	public virtual System.Collections.IEnumerator NextLevelSelect(float time)
	{
		yield return new UnityEngine.WaitForSeconds(time);
		UnityEngine.Application.LoadLevel(this.level + 1);
	}
}
/// <summary>
/// Adds two audio sources to its own object and assigns the background clip to the first; nothing
/// in this class plays either source.
/// </summary>
[System.Serializable]
public class LevelAudio : UnityEngine.MonoBehaviour
{
	public UnityEngine.AudioSource audio_source;
	public UnityEngine.AudioSource audio_source1;
	public UnityEngine.AudioClip bg_clip;
	public UnityEngine.AudioClip start_clip;
	public UnityEngine.AudioClip car_crash_clip;
	public virtual void Start()
	{
		this.audio_source = (UnityEngine.AudioSource)this.gameObject.AddComponent(typeof(UnityEngine.AudioSource));
		this.audio_source1 = (UnityEngine.AudioSource)this.gameObject.AddComponent(typeof(UnityEngine.AudioSource));
		this.audio_source.audio.clip = this.bg_clip;
	}
	public virtual void Update()
	{
	}
}
[System.Serializable]
public class SPlashScreen : UnityEngine.MonoBehaviour
{
	public UnityEngine.GUITexture Splash_screen;
	public int Next_Screen;
	public UnityEngine.AudioSource audio_source;
	public UnityEngine.AudioClip audio_clip;
	public virtual void Awake()
	{
	}
	public virtual void Start()
	{
		this.audio_source = (UnityEngine.AudioSource)UnityEngine.Camera.mainCamera.gameObject.AddComponent(typeof(UnityEngine.AudioSource));
		this.audio_source.clip = this.audio_clip;
		this.audio_source.playOnAwake = false;
	}
	public virtual void Update()
	{
		if (UnityEngine.Input.GetMouseButtonDown(0) && this.Splash_screen.HitTest(UnityEngine.Input.mousePosition))
		{
			this.audio_source.PlayOneShot(this.audio_clip);
			this.StartCoroutine(this.LoadGamePlay(0.5f));
		}
	}
	/// <summary>
	/// The chosen scene is stored in the static Preloader.level_int, and the scene at
	/// Preloader.perloader_int is loaded instead.
	/// </summary>
	public virtual System.Collections.IEnumerator LoadGamePlay(float time)
	{
		yield return new UnityEngine.WaitForSeconds(time);
		Preloader.level_int = this.Next_Screen;
		UnityEngine.Application.LoadLevel(Preloader.perloader_int);
	}
}
/// <summary>
/// On a click on hi, logs a line and replaces its texture with hello.
/// </summary>
[System.Serializable]
public class Test : UnityEngine.MonoBehaviour
{
	public UnityEngine.Texture hello;
	public UnityEngine.GUITexture hi;
	public virtual void Start()
	{
	}
	public virtual void Update()
	{
		if (UnityEngine.Input.GetMouseButtonDown(0) && this.hi.HitTest(UnityEngine.Input.mousePosition))
		{
			UnityEngine.Debug.Log("hhghdh");
			this.hi.texture = this.hello;
		}
	}
}
/// <summary>
/// Counts elapsed time upward as minutes, seconds and hundredths into a TextMesh, and raises the
/// static timeup flag at two minutes.
/// </summary>
[System.Serializable]
public class Timer : UnityEngine.MonoBehaviour
{
	public int minutes;
	public int seconds;
	public float miliseconds;
	public UnityEngine.TextMesh timer;
	[System.NonSerialized]
	public static bool timeup;
	public virtual void Start()
	{
		this.timer = (UnityEngine.TextMesh)this.GetComponent(typeof(UnityEngine.TextMesh));
		Timer.timeup = false;
	}
	public virtual void Update()
	{
		// Once timeup is set, Clock stops running, so minutes stays at 2 and the flag stays set
		// until Start clears it in the next scene.
		if (!Timer.timeup)
		{
			this.Clock();
		}
		if (this.minutes >= 2)
		{
			Timer.timeup = true;
		}
		else
		{
			Timer.timeup = false;
		}
	}
	/// <summary>
	/// miliseconds holds hundredths built from deltaTime*100. Once it reaches 99 it resets to 0 and
	/// seconds advances, and past 59 seconds the count rolls into minutes. At 60 fps it grows by
	/// about 1.67 per frame. The text has no zero padding, for example "1:5:42".
	/// </summary>
	public virtual void Clock()
	{
		if (this.miliseconds >= 99)
		{
			if (this.seconds >= 59)
			{
				this.minutes++;
				this.seconds = 0;
			}
			else
			{
				if (this.seconds >= 0)
				{
					this.seconds++;
				}
			}
			this.miliseconds = 0;
		}
		this.miliseconds += UnityEngine.Time.deltaTime * 100;
		int milliseconds = (int)this.miliseconds;
		this.timer.text = this.minutes + ":" + this.seconds + ":" + milliseconds;
	}
}
[System.Serializable]
public class TouchControl : UnityEngine.MonoBehaviour
{
	public UnityEngine.GUITexture Acc;
	public UnityEngine.GUITexture brake;
	public UnityEngine.GUITexture gear;
	public UnityEngine.GUITexture camera_change;
	public UnityEngine.GUITexture levelselection;
	public UnityEngine.Texture forward;
	public UnityEngine.Texture reverse;
	public UnityEngine.GUITexture joystick_area;
	/// <summary>
	/// -1 reverse, 0 stopped, 1 forward. It is recomputed every frame from touches on Acc, and
	/// Car_parked forces it to 0 while a result screen shows.
	/// </summary>
	[System.NonSerialized]
	public static int moveCar;
	[System.NonSerialized]
	public static bool handbrake;
	/// <summary>
	/// Set while some live touch is on one of the on-screen controls; a touch that begins off all
	/// of them clears it.
	/// </summary>
	[System.NonSerialized]
	public static bool controle_active;
	public UnityEngine.Transform joystick_area_tran;
	public UnityEngine.AudioClip audio_clip;
	public virtual void Awake()
	{
		UnityEngine.Input.multiTouchEnabled = true;
	}
	public virtual void Start()
	{
		TouchControl.controle_active = false;
		TouchControl.moveCar = 0;
		// Screen-size buckets set the joystick area's viewport position and pixel size. The checks
		// overlap and run in order, so the last matching one wins. For example, 1024x600 matches
		// only the second bucket (0.075, 310 px), while 480x320 matches only the last (0.15/0.11,
		// 180 px).
		if (UnityEngine.Screen.width > 480 || UnityEngine.Screen.height > 320)
		{
			if (UnityEngine.Screen.width < 855 || UnityEngine.Screen.height < 481)
			{
				UnityEngine.Vector3 xPosition = this.joystick_area_tran.position;
				xPosition.x = 0.09f;
				this.joystick_area_tran.position = xPosition;
				UnityEngine.Vector3 yPosition = this.joystick_area_tran.position;
				yPosition.y = 0.09f;
				this.joystick_area_tran.position = yPosition;
				UnityEngine.Rect widthInset = this.joystick_area.pixelInset;
				widthInset.width = 310;
				this.joystick_area.pixelInset = widthInset;
				UnityEngine.Rect heightInset = this.joystick_area.pixelInset;
				heightInset.height = 310;
				this.joystick_area.pixelInset = heightInset;
			}
		}
		if (UnityEngine.Screen.width > 854 || UnityEngine.Screen.height > 480)
		{
			if (UnityEngine.Screen.width < 1025 || UnityEngine.Screen.height < 601)
			{
				UnityEngine.Vector3 xPosition = this.joystick_area_tran.position;
				xPosition.x = 0.075f;
				this.joystick_area_tran.position = xPosition;
				UnityEngine.Vector3 yPosition = this.joystick_area_tran.position;
				yPosition.y = 0.075f;
				this.joystick_area_tran.position = yPosition;
				UnityEngine.Rect widthInset = this.joystick_area.pixelInset;
				widthInset.width = 310;
				this.joystick_area.pixelInset = widthInset;
				UnityEngine.Rect heightInset = this.joystick_area.pixelInset;
				heightInset.height = 310;
				this.joystick_area.pixelInset = heightInset;
			}
		}
		if (UnityEngine.Screen.width > 1024 || UnityEngine.Screen.height > 600)
		{
			if (UnityEngine.Screen.width < 1281 || UnityEngine.Screen.height < 801)
			{
				UnityEngine.Vector3 xPosition = this.joystick_area_tran.position;
				xPosition.x = 0.06f;
				this.joystick_area_tran.position = xPosition;
				UnityEngine.Vector3 yPosition = this.joystick_area_tran.position;
				yPosition.y = 0.065f;
				this.joystick_area_tran.position = yPosition;
				UnityEngine.Rect widthInset = this.joystick_area.pixelInset;
				widthInset.width = 310;
				this.joystick_area.pixelInset = widthInset;
				UnityEngine.Rect heightInset = this.joystick_area.pixelInset;
				heightInset.height = 310;
				this.joystick_area.pixelInset = heightInset;
			}
		}
		if (UnityEngine.Screen.width < 481 || UnityEngine.Screen.height < 321)
		{
			UnityEngine.Vector3 xPosition = this.joystick_area_tran.position;
			xPosition.x = 0.15f;
			this.joystick_area_tran.position = xPosition;
			UnityEngine.Vector3 yPosition = this.joystick_area_tran.position;
			yPosition.y = 0.11f;
			this.joystick_area_tran.position = yPosition;
			UnityEngine.Rect widthInset = this.joystick_area.pixelInset;
			widthInset.width = 180;
			this.joystick_area.pixelInset = widthInset;
			UnityEngine.Rect heightInset = this.joystick_area.pixelInset;
			heightInset.height = 180;
			this.joystick_area.pixelInset = heightInset;
		}
	}
	public virtual void Update()
	{
		// The level selection button loads scene 2 after 0.5 s.
		if (UnityEngine.Input.GetMouseButtonDown(0) && this.levelselection.HitTest(UnityEngine.Input.mousePosition))
		{
			if (LevelSelection.sound)
			{
				this.audio.PlayOneShot(this.audio_clip);
			}
			this.StartCoroutine(this.LoadGamePlay(0.5f));
		}
		// moveCar and handbrake hold only while a live touch is on their button, so each frame
		// starts them cleared and any one touch can set them.
		TouchControl.moveCar = 0;
		TouchControl.handbrake = false;
		{
			int _i = 0;
			while (_i < UnityEngine.Input.touchCount)
			{
				UnityEngine.Touch touch = UnityEngine.Input.GetTouch(_i);
				// The gear toggles only when a touch ends on it, so holding the button does not
				// flip it every frame. The current gear is read by comparing the texture name with
				// forward's name.
				if (touch.phase == UnityEngine.TouchPhase.Ended)
				{
					if (this.gear.GetScreenRect().Contains(touch.position))
					{
						if (this.gear.texture.name.Equals(this.forward.name))
						{
							this.gear.texture = this.reverse;
						}
						else
						{
							this.gear.texture = this.forward;
						}
					}
				}
				if (touch.phase == UnityEngine.TouchPhase.Began || touch.phase == UnityEngine.TouchPhase.Moved || touch.phase == UnityEngine.TouchPhase.Stationary)
				{
					if (this.Acc.GetScreenRect().Contains(touch.position))
					{
						TouchControl.controle_active = true;
						if (this.gear.texture.name.Equals(this.forward.name))
						{
							TouchControl.moveCar = 1;
						}
						else
						{
							TouchControl.moveCar = -1;
						}
					}
					if (this.brake.GetScreenRect().Contains(touch.position))
					{
						TouchControl.handbrake = true;
					}
				}
				// Any live touch on a control sets controle_active, and a touch beginning off
				// every control clears it. Touches later in the same frame can reverse either
				// result, so the loop order decides.
				if (touch.phase == UnityEngine.TouchPhase.Began || touch.phase == UnityEngine.TouchPhase.Moved || touch.phase == UnityEngine.TouchPhase.Stationary)
				{
					bool onControl = this.Acc.GetScreenRect().Contains(touch.position) || this.brake.GetScreenRect().Contains(touch.position) || this.gear.GetScreenRect().Contains(touch.position) || this.joystick_area.GetScreenRect().Contains(touch.position) || this.camera_change.GetScreenRect().Contains(touch.position) || this.levelselection.GetScreenRect().Contains(touch.position);
					if (onControl)
					{
						TouchControl.controle_active = true;
					}
					if (touch.phase == UnityEngine.TouchPhase.Began)
					{
						if (!onControl)
						{
							TouchControl.controle_active = false;
						}
					}
				}
				_i += 1;
			}
		}
	}
	public virtual System.Collections.IEnumerator LoadGamePlay(float time)
	{
		yield return new UnityEngine.WaitForSeconds(time);
		UnityEngine.Application.LoadLevel(2);
	}
}
