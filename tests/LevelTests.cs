/*
 * xUnit tests for the level scene and its end screens. Each test starts from Play.Load(3) and
 * drives the scene through Scenes: touches and taps last one frame, trigger messages are sent by
 * reflection, and collisions are called directly. Assertions read component fields and also
 * statics such as TouchControl.moveCar, TouchControl.handbrake and Car_parked's corner flags.
 * Because these are statics, they keep their values from one test to the next unless a test resets
 * them.
 */
using System;
using UnityEngine;
using Xunit;

public class LevelTests {
	/// <summary>
	/// A point on a 100-pixel circle around (160, 160), with y flipped: 0 degrees gives (260, 160)
	/// and 90 gives (160, 60), as in the start's sweep.
	/// </summary>
	static Vector2 OnWheel(double degrees) {
		double radians = degrees * Math.PI / 180;
		return new Vector2(160 + 100 * (float)Math.Cos(radians), 160 - 100 * (float)Math.Sin(radians));
	}

	static void Park() {
		// Only the Top_left trigger is entered, and one frame follows so the scene can react.
		Scenes.Send(Scenes.Find<Top_left>(), "OnTriggerEnter", Scenes.Find<Car_parked>().GetComponent<Collider>());
		Scenes.Frame();
	}

	static void Crash() {
		GameObject wall = new GameObject("wall");
		wall.tag = "Collision";
		// OnCollisionEnter is public, so it is called directly with a wall tagged Collision rather
		// than through Send.
		Scenes.Find<Car_parked>().OnCollisionEnter(new Collision { gameObject = wall });
		Scenes.Frame();
	}

	[Fact]
	public void Touch_controls_drive_shift_brake_and_track_the_controls() {
		Play.Load(3);
		TouchControl controls = Scenes.Find<TouchControl>();
		// Trace: a Began touch on the accelerator gives moveCar 1. An Ended touch on gear flips it
		// to the reverse texture, after which holding the accelerator gives -1. The brake sets
		// handbrake and keeps it set while both are held. Sliding finger 0 to the centre drops
		// moveCar to 0, and a fresh touch there clears controle_active and handbrake.
		Scenes.Touches(Scenes.Finger(0, Scenes.At(controls.Acc), TouchPhase.Began));
		Assert.Equal(1, TouchControl.moveCar);
		Assert.True(TouchControl.controle_active);
		Scenes.Touches(Scenes.Finger(1, Scenes.At(controls.gear), TouchPhase.Ended));
		Assert.Same(controls.reverse, controls.gear.texture);
		Scenes.Touches(Scenes.Finger(0, Scenes.At(controls.Acc), TouchPhase.Stationary));
		Assert.Equal(-1, TouchControl.moveCar);
		Scenes.Touches(Scenes.Finger(2, Scenes.At(controls.brake), TouchPhase.Began));
		Assert.True(TouchControl.handbrake);
		Scenes.Touches(Scenes.Finger(2, Scenes.At(controls.brake), TouchPhase.Stationary), Scenes.Finger(0, Scenes.At(controls.Acc), TouchPhase.Stationary));
		Assert.True(TouchControl.handbrake);
		Assert.Equal(-1, TouchControl.moveCar);
		Scenes.Touches(Scenes.Finger(0, new Vector2(640, 400), TouchPhase.Moved));
		Assert.Equal(0, TouchControl.moveCar);
		Scenes.Touches(Scenes.Finger(3, new Vector2(640, 400), TouchPhase.Began));
		Assert.False(TouchControl.controle_active);
		Assert.False(TouchControl.handbrake);
		Scenes.Tap(controls.levelselection);
		Scenes.RunUntil(2);
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void Touch_controls_place_the_joystick_area_by_screen_size_band() {
		int[,] bands = { { 480, 320 }, { 800, 480 }, { 1024, 600 }, { 1280, 800 } };
		// Expected x and y screen fractions and inset width for each size: the smallest, 480 by
		// 320, gets (0.15, 0.11) and width 180, while the others keep width 310.
		float[,] placed = { { 0.15f, 0.11f, 180 }, { 0.09f, 0.09f, 310 }, { 0.075f, 0.075f, 310 }, { 0.06f, 0.065f, 310 } };
		for (int i = 0; i < 4; i++) {
			Play.Load(3, bands[i, 0], bands[i, 1]);
			GUITexture area = Scenes.Find<TouchControl>().joystick_area;
			Assert.Equal(placed[i, 0], area.transform.position.x);
			Assert.Equal(placed[i, 1], area.transform.position.y);
			Assert.Equal(placed[i, 2], area.pixelInset.width);
		}
	}

	[Fact]
	public void Steering_wheel_turns_by_the_swept_angle_and_returns_when_released() {
		Play.Load(3);
		SteeringControl wheel = Scenes.Find<SteeringControl>();
		// At 1280 by 800 the wheel rect is (20, 500, 280, 280); at 480 by 320 it becomes (20, 155,
		// 160, 160).
		Assert.Equal(new Rect(20, 500, 280, 280), wheel.rect);
		Scenes.Touches(Scenes.Finger(1, OnWheel(0), TouchPhase.Began));
		Scenes.Touches(Scenes.Finger(1, OnWheel(45), TouchPhase.Moved));
		// Sweeping from 0 to 45 degrees turns the wheel 45, and x reads 0.125, which is 45 / 360.
		Assert.Equal(45, wheel.finalangle, 2);
		Assert.Equal(0.125f, wheel.x, 3);
		Scenes.Touches(Scenes.Finger(1, OnWheel(45), TouchPhase.Ended));
		Scenes.Frame();
		// After release the angle falls 5 per frame, from 45 to 40, so ten more frames are enough
		// to reach exactly 0.
		Assert.Equal(40, wheel.finalangle, 2);
		Scenes.Frames(10);
		Assert.Equal(0, wheel.finalangle);
		// A finger whose first phase is Moved still steers: a move from 90 to 135 degrees gives
		// 45.
		Scenes.Touches(Scenes.Finger(2, OnWheel(90), TouchPhase.Moved));
		Scenes.Touches(Scenes.Finger(2, OnWheel(135), TouchPhase.Moved));
		Assert.Equal(45, wheel.finalangle, 2);
		Play.Load(3, 480, 320);
		Assert.Equal(new Rect(20, 155, 160, 160), Scenes.Find<SteeringControl>().rect);
	}

	[Fact]
	public void Steering_wheel_wraps_across_the_seam_and_stops_at_one_turn() {
		Play.Load(3);
		SteeringControl wheel = Scenes.Find<SteeringControl>();
		Scenes.Touches(Scenes.Finger(1, OnWheel(-10), TouchPhase.Began));
		// Going from -10 to 10 crosses the 0-degree seam and counts as 20. Six more 90-degree
		// steps would add 540, but the angle stops at 360.
		Scenes.Touches(Scenes.Finger(1, OnWheel(10), TouchPhase.Moved));
		Assert.Equal(20, wheel.finalangle, 2);
		for (int i = 1; i <= 6; i++) Scenes.Touches(Scenes.Finger(1, OnWheel(10 + 90 * i), TouchPhase.Moved));
		Assert.Equal(360, wheel.finalangle);
	}

	[Fact]
	public void Car_is_painted_by_choice_and_drives_and_steers_its_wheels() {
		tractorselection.texture_no = 2;
		Play.Load(3);
		// Loading level 3 again rebuilds the scene at the end of the next frame, with texture_no
		// already 2. The frame that follows the position changes runs the new car's Awake and
		// Start.
		Application.LoadLevel(3);
		Scenes.Frame();
		Car_Controller car = Scenes.Find<Car_Controller>();
		car.transform.position = new Vector3(100, 0, 50);
		car.transform.rotation = Quaternion.Euler(0, 90, 0);
		car.COM.position = new Vector3(101, -0.5f, 50);
		Scenes.Frame();
		// Centre of mass in car space: COM minus the car position is (1, -0.5, 0), and undoing the
		// 90-degree yaw turns it into (0, -0.5, 1).
		Assert.Equal(0, car.rigidbody.centerOfMass.x, 3);
		Assert.Equal(-0.5f, car.rigidbody.centerOfMass.y, 3);
		Assert.Equal(1, car.rigidbody.centerOfMass.z, 3);
		Assert.Same(car.car2_D_texture, car.car_body.renderer.material);
		Assert.Same(car.car2_D_texture, car.car_body2.renderer.material);
		// A finalangle of 90 is a quarter turn, so the front wheels steer 25 * 0.25 = 6.25
		// degrees.
		Scenes.Find<SteeringControl>().finalangle = 90;
		car.rigidbody.velocity = new Vector3(0, 0, 15);
		car.wheel_RL1.rpm = 60;
		Touch pedal = Scenes.Finger(0, Scenes.At(Scenes.Find<TouchControl>().Acc), TouchPhase.Stationary);
		Scenes.Touches(pedal);
		Scenes.Touches(pedal);
		Assert.Equal(new[] { 40f, 40f, 40f, 40f, 0f }, new[] { car.wheel_RL1.motorTorque, car.wheel_RR1.motorTorque, car.wheel_RL2.motorTorque, car.wheel_RR2.motorTorque, car.wheel_RL1.brakeTorque });
		Assert.Equal(25 * 0.25f, car.wheel_FL.steerAngle, 3);
		Assert.Equal(25 * 0.25f, car.wheel_FR.steerAngle, 3);
		Assert.Equal(6.25f, car.wheel_FL_Trans.localEulerAngles.y, 3);
		// 60 rpm is 360 degrees per second, or 7.2 per 0.02-second frame, so the rear mesh has
		// rolled 14.4 degrees after the two pedal frames.
		Assert.Equal(2 * 7.2f, car.wheel_RL2_Trans.localEulerAngles.x, 3);
	}

	[Fact]
	public void Car_cuts_torque_outside_its_speed_limits_and_brakes_without_throttle_or_on_handbrake() {
		Play.Load(3);
		Car_Controller car = Scenes.Find<Car_Controller>();
		TouchControl.handbrake = false;
		TouchControl.moveCar = 1;
		car.wheel_RL1.rpm = 1000;
		car.transform.rotation = Quaternion.Euler(10, 30, 5);
		Scenes.Frame();
		// Torque is cut at 1000 rpm in either direction, and the same frame levels the body,
		// zeroing its x and z rotation.
		Assert.Equal(0, car.wheel_RL1.motorTorque);
		Assert.Equal(0, car.transform.rotation.x);
		Assert.Equal(0, car.transform.rotation.z);
		car.wheel_RL1.rpm = -1000;
		Scenes.Frame();
		Assert.Equal(0, car.wheel_RL1.motorTorque);
		car.wheel_RL1.rpm = 0;
		TouchControl.moveCar = 0;
		Scenes.Frame();
		// With no throttle the brakes hold deceleration. Handbrake wins over throttle, giving
		// maxBrakeTorque and no drive torque. handbrake is static, so it is reset at the end.
		Assert.Equal(car.deceleration, car.wheel_RR2.brakeTorque);
		TouchControl.moveCar = 1;
		TouchControl.handbrake = true;
		Scenes.Frame();
		Assert.Equal(car.maxBrakeTorque, car.wheel_RR2.brakeTorque);
		Assert.Equal(0, car.wheel_RR2.motorTorque);
		TouchControl.handbrake = false;
	}

	[Fact]
	public void Parking_on_the_saved_level_shows_the_win_screen_advances_progress_and_stops_the_level() {
		PlayerData.SetLevel(3);
		Play.Load(3);
		Car_parked parked = Scenes.Find<Car_parked>();
		Assert.Equal(new[] { "car_start" }, Play.Played(parked.audio_source));
		Assert.True(parked.audio_source2.isPlaying && parked.audio_source3.isPlaying);
		Assert.Same(parked.BG_clip, parked.audio_source2.clip);
		Assert.False(parked.winscreen.active || parked.losescreen.active || parked.timeupscreen.active || parked.congscreen.active);
		Scenes.Touches(Scenes.Finger(0, Scenes.At(parked._Acc), TouchPhase.Began));
		// A Began touch on the accelerator turns the engine source down to 0.05.
		Assert.Equal(0.05f, parked.audio_source3.volume, 3);
		Park();
		Assert.True(parked.winscreen.active);
		Assert.True(parked.rigidbody.isKinematic);
		// Parking on the saved level, 3, raises the saved level to 4; the extra frame afterwards
		// shows it is raised only once.
		Assert.Equal(4, PlayerData.getLevel());
		Assert.Equal(0, TouchControl.moveCar);
		Assert.False(parked.control.active || parked.timer.active);
		Assert.False(parked.audio_source2.isPlaying || parked.audio_source3.isPlaying);
		Assert.Equal("True", PlayerPrefs.GetString("AD"));
		Scenes.Frame();
		Assert.Equal(4, PlayerData.getLevel());
	}

	[Fact]
	public void Outcomes_rank_parked_over_crash_over_time_up_and_replays_keep_progress() {
		PlayerData.SetLevel(5);
		Play.Load(3);
		Car_parked parked = Scenes.Find<Car_parked>();
		Scenes.Find<Timer>().minutes = 2;
		Scenes.Frames(2);
		// Two frames with minutes set to 2 bring up the time-up screen. A crash then replaces it,
		// and parking replaces the lose screen.
		Assert.True(parked.timeupscreen.active);
		Crash();
		Assert.True(parked.losescreen.active);
		Assert.False(parked.timeupscreen.active);
		Assert.Equal(new[] { "car_crash" }, Play.Played(parked.audio_source1));
		Park();
		Assert.True(parked.winscreen.active);
		Assert.False(parked.losescreen.active);
		// Level 3 is below the saved 5, so progress stays at 5. With last_level set to 3, parking
		// shows congscreen in place of winscreen.
		Assert.Equal(5, PlayerData.getLevel());
		Play.Load(3);
		Scenes.Find<Car_parked>().last_level = 3;
		Park();
		Assert.True(Scenes.Find<Car_parked>().congscreen.active);
		Assert.False(Scenes.Find<Car_parked>().winscreen.active);
	}

	[Fact]
	public void Corner_triggers_set_their_flag_for_the_player_car_and_clear_it_for_anything_else() {
		Play.Load(3);
		GameObject car = Scenes.Find<Car_parked>().gameObject;
		GameObject other = new GameObject("cone");
		// The tag is changed to PlayerCar here. Each corner sets its own static flag for the car
		// and clears that flag for the cone.
		car.tag = "PlayerCar";
		Scenes.Send(Scenes.Find<Top_right>(), "OnTriggerEnter", Scenes.Add<Collider>(car));
		Scenes.Send(Scenes.Find<Bottom_right>(), "OnTriggerEnter", car.GetComponent<Collider>());
		Scenes.Send(Scenes.Find<Bottom_left>(), "OnTriggerEnter", car.GetComponent<Collider>());
		Assert.True(Car_parked._righttop && Car_parked._rightbottom && Car_parked._leftbottom);
		Scenes.Send(Scenes.Find<Top_left>(), "OnTriggerEnter", car.GetComponent<Collider>());
		Assert.True(Car_parked._lefttop);
		Scenes.Send(Scenes.Find<Top_right>(), "OnTriggerEnter", Scenes.Add<Collider>(other));
		Scenes.Send(Scenes.Find<Bottom_right>(), "OnTriggerEnter", other.GetComponent<Collider>());
		Scenes.Send(Scenes.Find<Bottom_left>(), "OnTriggerEnter", other.GetComponent<Collider>());
		Scenes.Send(Scenes.Find<Top_left>(), "OnTriggerEnter", other.GetComponent<Collider>());
		Assert.False(Car_parked._righttop || Car_parked._rightbottom || Car_parked._leftbottom || Car_parked._lefttop);
	}

	[Fact]
	public void Win_screen_next_level_clicks_and_loads_the_next_scene() {
		Play.Load(3);
		Park();
		WinScreen win = Scenes.Find<WinScreen>();
		Scenes.Tap(win.NextLevel);
		Assert.Equal(new[] { "click" }, Play.Played(win.audio));
		// NextLevel from level 3 plays its click and loads scene 4.
		Scenes.RunUntil(4);
		Assert.Equal(4, Application.loadedLevel);
	}

	[Fact]
	public void End_screens_replay_the_level_go_to_level_selection_or_start_over() {
		Play.Load(3);
		Crash();
		LoseScreen lose = Scenes.Find<Car_parked>().losescreen.GetComponent<LoseScreen>();
		Scenes.Tap(lose.Levelselection);
		Scenes.RunUntil(2);
		Assert.Equal(2, Application.loadedLevel);
		Play.Load(3);
		Crash();
		// With sound off the replay plays no click. Thirty frames, 0.6 seconds, are enough for
		// level 3 to be rebuilt with a new LoseScreen. sound stays false afterwards.
		LevelSelection.sound = false;
		lose = Scenes.Find<Car_parked>().losescreen.GetComponent<LoseScreen>();
		Scenes.Tap(lose.Playagain);
		Assert.Empty(lose.audio.played);
		Scenes.Frames(30);
		Assert.NotSame(lose, Scenes.Find<Car_parked>().losescreen.GetComponent<LoseScreen>());
		Assert.Equal(3, Application.loadedLevel);
		Park();
		Scenes.Tap(Scenes.Find<WinScreen>().Playagain);
		Scenes.Frames(30);
		Assert.False(Scenes.Find<Car_parked>().winscreen.active);
		Scenes.Find<Car_parked>().last_level = 3;
		Park();
		Scenes.Tap(Scenes.Find<GameWin>().Playagain);
		// GameWin's Playagain leads back to scene 0.
		Scenes.RunUntil(0);
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void Camera_button_swaps_between_the_scene_and_driver_cameras() {
		Play.Load(3);
		Change_camera cameras = Scenes.Find<Change_camera>();
		Assert.True(cameras.camera_scene.active && !cameras.camera_driver.active && !cameras.camera_driver_back.active);
		// Each tap toggles the cameras: first the scene camera off and both driver cameras on,
		// then back again.
		Scenes.Tap(cameras.camera_gui);
		Assert.True(!cameras.camera_scene.active && cameras.camera_driver.active && cameras.camera_driver_back.active);
		Assert.Equal(new[] { "click" }, Play.Played(cameras.audio));
		Scenes.Tap(cameras.camera_gui);
		Assert.True(cameras.camera_scene.active && !cameras.camera_driver.active);
	}

	[Fact]
	public void Orbit_camera_follows_a_moving_touch_off_the_controls_within_its_limits() {
		Play.Load(3);
		Camera_rotation orbit = Scenes.Find<Camera_rotation>();
		Scenes.Touches(Scenes.Finger(0, new Vector2(640, 400), TouchPhase.Began));
		Touch drag = Scenes.Finger(0, new Vector2(640, 400), TouchPhase.Moved);
		drag.deltaPosition = new Vector2(10, -100);
		Scenes.Touches(drag);
		Vector3 offset = orbit.transform.position + orbit.target.position * -1;
		Assert.Equal(orbit.distance, offset.magnitude, 3);
		// A drag of (10, -100) off the controls tilts the camera to 80 degrees on x and 50 on y,
		// while keeping it at orbit.distance from the target.
		Assert.Equal(80, orbit.transform.localEulerAngles.x, 3);
		Assert.Equal(50, orbit.transform.localEulerAngles.y, 3);
		TouchControl.controle_active = true;
		orbit.transform.position = new Vector3(0, 0, 0);
		// With controle_active set, the same drag leaves the camera where it was placed.
		Scenes.Touches(drag);
		Assert.Equal(0, orbit.transform.position.magnitude);
		// Worked cases: -370 becomes -10, 440 becomes 80, and -100 is held at -20.
		Assert.Equal(-10, Camera_rotation.ClampAngle(-370, -20, 80));
		Assert.Equal(-20, Camera_rotation.ClampAngle(-100, -20, 80));
		Assert.Equal(80, Camera_rotation.ClampAngle(440, -20, 80));
	}

	[Fact]
	public void Barrier_waits_swings_down_waits_and_swings_back() {
		Play.Load(3);
		Transform barrier = Scenes.Find<Barrier>().transform;
		// After 240 frames (4.8 seconds) the barrier is still unturned. By 600 frames (12 seconds)
		// it is down at 270 degrees on x, and by 1000 frames (20 seconds) it is back.
		Scenes.Frames(240);
		Assert.Equal(1, barrier.localRotation.w, 3);
		Scenes.Frames(360);
		Assert.Equal(270, barrier.localEulerAngles.x, 0);
		Scenes.Frames(400);
		Assert.Equal(1, Math.Abs(barrier.localRotation.w), 3);
	}
}
