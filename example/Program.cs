// The start: plays the engine's part, with the scenes that Scenes builds, along the game's main
// path from the splash to a won first level.
using System;
using UnityEngine;

// Set before any scene is built: GUITexture.GetScreenRect scales transform positions by this size,
// so Scenes.At aims taps where the buttons sit.
Screen.width = 1280;
Screen.height = 800;
Scenes.Register();
// Only marks scene 0 as pending. The first of the next two frames builds it at its end, and the
// second runs its Awake and Start.
Application.LoadLevel(0);
Scenes.Frames(2);
Scenes.Tap(Scenes.Find<SPlashScreen>().Splash_screen);
Scenes.RunUntil(1);
Scenes.Tap(Scenes.Find<Slider>().forward_gui_texture);
Scenes.Tap(Scenes.Find<UISelection>().accept);
Scenes.RunUntil(2);
Scenes.Tap(Scenes.Find<LevelSelection>().Level1);
Scenes.RunUntil(3);

TouchControl controls = Scenes.Find<TouchControl>();
// Ten frames: finger 0 holds the accelerator while finger 1 sweeps a radius-100 circle around
// (160, 160) in 5-degree steps (π/36), from 0 up to 45 degrees at i = 9.
for (int i = 0; i < 10; i++) {
	double angle = i * Math.PI / 36;
	TouchPhase phase = i == 0 ? TouchPhase.Began : TouchPhase.Moved;
	Scenes.Touches(Scenes.Finger(0, Scenes.At(controls.Acc), phase),
		Scenes.Finger(1, new Vector2(160 + 100 * (float)Math.Cos(angle), 160 - 100 * (float)Math.Sin(angle)), phase));
}
Show();
Scenes.Send(Scenes.Find<Top_left>(), "OnTriggerEnter", Scenes.Find<Car_parked>().GetComponent<Collider>());
Scenes.Frames(2);
Show();

void Show() {
	Car_Controller car = Scenes.Find<Car_Controller>();
	Car_parked parked = Scenes.Find<Car_parked>();
	GameObject screen = Array.Find(new[] { parked.winscreen, parked.losescreen, parked.timeupscreen, parked.congscreen }, s => s.active);
	Console.WriteLine("timer " + Scenes.Find<Timer>().timer.text + ", rear torque " + car.wheel_RL1.motorTorque
		+ ", front steer " + car.wheel_FL.steerAngle + ", body " + car.car_body.renderer.material.name
		+ ", end screen " + (screen == null ? "none" : screen.name) + ", saved level " + PlayerData.getLevel());
}
