/*
 * Builds the game's scenes in code and drives them frame by frame. Register gives Engine one
 * builder per scene index, each wrapped to print the index first, and Engine runs that builder at
 * the end of the frame in which a level load was asked for. The builders create GameObjects, add
 * components through Add, and fill their fields either directly or by name through Set, using
 * placeholder textures and clips named after their role. Tap and Touches set Input state and run a
 * single Frame, because Engine clears mouse and touch input at the end of every frame.
 */
using System;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The engine's part for the start and the tests: builds each scene in code, as its scene file
/// would, with blank placeholder art, and feeds frames, taps and touches.
/// </summary>
public static class Scenes {

	/// <summary>
	/// If Preloader.perloader_int equals one of 0 to 3, this last call replaces that scene's
	/// builder, because Engine.RegisterScene overwrites by index.
	/// </summary>
	public static void Register() {
		Register(0, Splash);
		Register(1, VehicleChoice);
		Register(2, LevelMenu);
		Register(3, Level);
		Register(Preloader.perloader_int, Loading);
	}

	static void Register(int index, Action build) {
		Engine.RegisterScene(index, () => {
			Console.WriteLine("scene " + index);
			build();
		});
	}

	static void Splash() {
		MainCamera();
		SPlashScreen splash = Add<SPlashScreen>(new GameObject("SPlashScreen"));
		// The transform stays at the origin, so the screen rect is the inset itself and Scenes.At
		// taps its centre, (640, 400).
		splash.Splash_screen = Gui("Splash_screen", 0, 0, 1280, 800);
		splash.Next_Screen = 1;
		splash.audio_clip = Clip("click");
	}

	static void Loading() {
		MainCamera();
		Preloader loading = Add<Preloader>(new GameObject("Preloader"));
		loading.loading_gui_texture = Gui("loading", 0, 0, 1280, 800);
		loading.texture = new Texture[] { Tex("loading1"), Tex("loading2"), Tex("loading3"), Tex("loading4") };
		loading.playRate = 2;
	}

	static void VehicleChoice() {
		MainCamera();
		Slider slider = Add<Slider>(Sounding("Slider"));
		// One GUITexture serves both fields, so a texture change through either field shows in the
		// other.
		slider.forward_gui_texture = slider.right_texture = Gui("forward", 1140, 350, 100, 100);
		slider.backward_gui_texture = slider.left_texture = Gui("backward", 40, 350, 100, 100);
		slider.right_grey_texture = Tex("right_grey");
		slider.left_grey_texture = Tex("left_grey");
		for (int i = 1; i <= 4; i++) {
			GameObject slot = new GameObject("transform" + i);
			// Slots sit at x = 0, 10, 20 and 30. Set fills transform1 to transform4 and Truck_1 to
			// Truck_4, and each truck is a CarRotation turning at 30.
			slot.transform.position = new Vector3(10 * (i - 1), 0, 0);
			Set(slider, "transform" + i, slot.transform);
			CarRotation truck = Add<CarRotation>(new GameObject("Truck_" + i));
			truck.rotation_speed = 30;
			Set(slider, "Truck_" + i, truck.transform);
		}
		slider.speed = 5;
		slider.audio_clip = Clip("click");
		UISelection buttons = Add<UISelection>(Sounding("UISelection"));
		buttons.accept = Gui("accept", 1000, 40, 240, 100);
		buttons.back = Gui("back", 40, 40, 240, 100);
		buttons.accept_down_texture = Tex("accept_down");
		buttons.back_down_texture = Tex("back_down");
		buttons.gamelevel = 2;
		buttons.backlevel = 0;
		buttons.audio_clip = Clip("click");
	}

	static void LevelMenu() {
		MainCamera();
		LevelSelection menu = Add<LevelSelection>(Sounding("LevelSelection"));
		Texture locked = Tex("locked");
		for (int i = 1; i <= 20; i++) {
			// A five-column grid, laid out left to right and top down: Level1 at (100, 600),
			// Level5 at (980, 600), Level6 at (100, 450), Level20 at (980, 150). All buttons start
			// on the shared locked texture. Level_i holds i + 2, so Level_1 holds 3, the index
			// Level is registered under.
			Set(menu, "Level" + i, Gui("Level" + i, 100 + (i - 1) % 5 * 220, 600 - (i - 1) / 5 * 150, 200, 130, locked));
			Set(menu, "_level" + i, Tex("level" + i));
			// Level 1 gets no glow texture; only levels 2 to 20 do.
			if (i > 1) Set(menu, "_level" + i + "_glow", Tex("level" + i + "_glow"));
			Set(menu, "Level_" + i, i + 2);
		}
		menu.Back_Bttn = Gui("Back_Bttn", 20, 20, 100, 100);
		menu._BackBttn = Tex("back_down");
		menu.Sound_Bttn = Gui("Sound_Bttn", 1160, 20, 100, 100);
		menu.Sound_on = Tex("sound_on");
		menu.Sound_off = Tex("sound_off");
		menu.Back_Screen = 1;
		menu.audio_clip = Clip("click");
	}

	static void Level() {
		GameObject camera = MainCamera();
		GameObject car = new GameObject("Player_car");
		car.tag = "Player_car";
		Add<Rigidbody>(car);
		Add<Collider>(car);
		Car_Controller drive = Add<Car_Controller>(car);
		foreach (string wheel in new[] { "FL", "FR", "RL1", "RR1", "RL2", "RR2" }) {
			WheelCollider collider = Add<WheelCollider>(new GameObject("wheel_" + wheel));
			collider.radius = 0.5f;
			// Fields are looked up by built names such as wheel_FL and wheel_FL_Trans. Each wheel
			// mesh is a separate GameObject with its own Transform.
			Set(drive, "wheel_" + wheel, collider);
			Set(drive, "wheel_" + wheel + "_Trans", new GameObject(wheel + "_mesh").transform);
		}
		drive.car_body = new GameObject("car_body");
		drive.car_body2 = new GameObject("car_body2");
		// Four materials, named car1_D to car4_D. The two body renderers are added with no
		// material.
		for (int i = 1; i <= 4; i++) Set(drive, "car" + i + "_D_texture", new Material { name = "car" + i + "_D" });
		Add<Renderer>(drive.car_body);
		Add<Renderer>(drive.car_body2);
		drive.COM = new GameObject("COM").transform;

		TouchControl controls = Add<TouchControl>(Sounding("control"));
		controls.Acc = Gui("Acc", 1100, 40, 140, 140);
		controls.brake = Gui("brake", 940, 40, 140, 140);
		controls.forward = Tex("forward");
		controls.reverse = Tex("reverse");
		// Passing forward keeps gear from getting a texture of its own name, so it starts on the
		// forward texture.
		controls.gear = Gui("gear", 1100, 200, 120, 120, controls.forward);
		controls.camera_change = Gui("camera_change", 1180, 700, 80, 80);
		controls.levelselection = Gui("levelselection", 20, 700, 80, 80);
		// TouchControl and Car_Controller share this one GUITexture, and SteeringControl below is
		// added to its object.
		controls.joystick_area = drive.joystickControl = Gui("joystick_area", 0, 0, 310, 310);
		controls.joystick_area_tran = controls.joystick_area.transform;
		controls.audio_clip = Clip("click");
		Add<SteeringControl>(controls.joystick_area.gameObject).wheel = new Texture2D { name = "wheel" };

		Change_camera cameras = Add<Change_camera>(Sounding("Change_camera"));
		cameras.camera_scene = camera;
		cameras.camera_driver = new GameObject("camera_driver");
		cameras.camera_driver_back = new GameObject("camera_driver_back");
		cameras.camera_gui = controls.camera_change;
		cameras.audio_clip = Clip("click");
		Add<Camera_rotation>(camera).target = car.transform;

		// Car_parked shares the car object, so its rigidbody and GetComponent<Collider> reach the
		// car's own components.
		Car_parked parked = Add<Car_parked>(car);
		WinScreen win = Add<WinScreen>(parked.winscreen = Sounding("winscreen"));
		win.Playagain = Gui("win_Playagain", 400, 300, 200, 100);
		win.NextLevel = Gui("NextLevel", 680, 300, 200, 100);
		win.audio_clip = Clip("click");
		foreach (string name in new[] { "losescreen", "timeupscreen" }) {
			LoseScreen lose = Add<LoseScreen>(Sounding(name));
			lose.Playagain = Gui(name + "_Playagain", 400, 300, 200, 100);
			lose.Levelselection = Gui(name + "_Levelselection", 680, 300, 200, 100);
			lose._levelselection = 2;
			lose.audio_clip = Clip("click");
			// Sets Car_parked's losescreen or timeupscreen field, whichever the loop's name gives.
			Set(parked, name, lose.gameObject);
		}
		GameWin congratulations = Add<GameWin>(parked.congscreen = Sounding("congscreen"));
		congratulations.Playagain = Gui("cong_Playagain", 540, 300, 200, 100);
		congratulations.audio_clip = Clip("click");
		parked.control = controls.gameObject;
		parked.timer = new GameObject("timer");
		Add<TextMesh>(parked.timer);
		Add<Timer>(parked.timer);
		parked.car_start = Clip("car_start");
		parked.car_crash_clip = Clip("car_crash");
		parked.BG_clip = Clip("background");
		parked.Acc = Clip("engine");
		parked._Acc = controls.Acc;

		Add<Top_left>(new GameObject("Top_left"));
		Add<Top_right>(new GameObject("Top_right"));
		Add<Bottom_left>(new GameObject("Bottom_left"));
		Add<Bottom_right>(new GameObject("Bottom_right"));
		Add<Barrier>(new GameObject("Barrier"));
	}

	/// <summary>
	/// The MainCamera tag is what Camera.mainCamera searches for.
	/// </summary>
	static GameObject MainCamera() {
		GameObject camera = new GameObject("Main Camera");
		camera.tag = "MainCamera";
		Add<Camera>(camera);
		return camera;
	}

	static GameObject Sounding(string name) {
		GameObject owner = new GameObject(name);
		Add<AudioSource>(owner);
		return owner;
	}

	public static T Add<T>(GameObject owner) where T : Component {
		return (T)owner.AddComponent(typeof(T));
	}

	/// <summary>
	/// Without a texture argument, a new texture named after the object is made. Example: Acc at
	/// (1100, 40, 140, 140) stays at the origin, so its screen rect equals the inset and a tap
	/// lands at (1170, 110).
	/// </summary>
	public static GUITexture Gui(string name, float x, float y, float width, float height, Texture texture = null) {
		GUITexture gui = Add<GUITexture>(new GameObject(name));
		gui.pixelInset = new Rect(x, y, width, height);
		gui.texture = texture ?? Tex(name);
		return gui;
	}

	public static Texture Tex(string name) {
		return new Texture { name = name };
	}

	public static AudioClip Clip(string name) {
		return new AudioClip { name = name };
	}

	/// <summary>
	/// Fills an inspector field by name.
	/// </summary>
	public static void Set(object target, string field, object value) {
		// GetField with no flags finds public fields only. A name with no such field gives null
		// here, and the call throws NullReferenceException.
		target.GetType().GetField(field).SetValue(target, value);
	}

	/// <summary>
	/// Calls a message such as OnTriggerEnter, public or not, as the engine's physics would.
	/// </summary>
	public static void Send(Component target, string message, object argument) {
		target.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(target, new[] { argument });
	}

	/// <summary>
	/// Returns the first match in creation order, or null if none is found. Objects are not checked
	/// for active, so components on hidden end screens are found too.
	/// </summary>
	public static T Find<T>() where T : Component {
		foreach (GameObject o in Engine.objects) {
			T found = o.GetComponent<T>();
			if (found != null) return found;
		}
		return null;
	}

	public static void Frame() {
		// Each frame is a fixed 0.02 seconds, so 50 frames make one second of game time.
		Engine.Frame(0.02f);
	}

	public static void Frames(int count) {
		for (int i = 0; i < count; i++) Frame();
	}

	/// <summary>
	/// Runs frames until the scene is loaded, then one more, so that its scripts have started.
	/// </summary>
	public static void RunUntil(int scene) {
		// Gives up without an error after 1000 frames, which is 20 seconds of game time. The extra
		// frame runs Awake and Start for the objects built at the end of the last frame.
		for (int i = 0; i < 1000 && Application.loadedLevel != scene; i++) Frame();
		Frame();
	}

	public static Vector2 At(GUITexture button) {
		Rect rect = button.GetScreenRect();
		return new Vector2(rect.x + rect.width / 2, rect.y + rect.height / 2);
	}

	public static void Tap(GUITexture button) {
		Input.mousePosition = At(button);
		// Engine resets mouseDown after the frame, so each Tap counts as one click; mousePosition
		// keeps its value.
		Input.mouseDown = true;
		Frame();
	}

	public static void Touches(params Touch[] touches) {
		Input.touches = touches;
		Frame();
	}

	public static Touch Finger(int id, Vector2 position, TouchPhase phase) {
		// deltaPosition stays zero; a caller that needs it sets it on the returned Touch.
		return new Touch { fingerId = id, position = position, phase = phase };
	}
}
