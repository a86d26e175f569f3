/*
 * Drives the menu flow: splash screen, preloader, vehicle slider and paint picker, accept and back
 * buttons, and level selection. Each test starts a scene through Play.Load, taps GUI textures and
 * steps frames through Scenes, then checks textures shown, clicks played, static choices and the
 * scene loaded. Statics such as Preloader.level_int, tractorselection.texture_no and the saved
 * level carry over between tests, so tests that depend on them set them first.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class MenuTests {
	[Fact]
	public void Splash_tap_clicks_then_loads_the_preloader_for_the_next_screen() {
		Play.Load(0);
		// Set to -1 so that the later check for 1 can only pass if the splash tap wrote it.
		Preloader.level_int = -1;
		SPlashScreen splash = Scenes.Find<SPlashScreen>();
		Scenes.Tap(splash.Splash_screen);
		Assert.Equal(new[] { "click" }, Play.Played(splash.audio_source));
		// After 20 frames the splash scene is still loaded and after 30 the preloader is, so the
		// switch is pinned between those two frame counts rather than to one exact frame.
		Scenes.Frames(20);
		Assert.Equal(0, Application.loadedLevel);
		Scenes.Frames(10);
		Assert.Equal(Preloader.perloader_int, Application.loadedLevel);
		// level_int holds the scene the preloader moves on to; here it is scene 1, the slider
		// menu.
		Assert.Equal(1, Preloader.level_int);
	}

	[Fact]
	public void Preloader_shows_its_frames_for_three_cycles_then_loads_the_target() {
		// Set before the load, since the test expects the preloader to open this scene once its
		// frames have run.
		Preloader.level_int = 2;
		Play.Load(Preloader.perloader_int);
		GUITexture loading = Scenes.Find<Preloader>().loading_gui_texture;
		List<string> shown = new List<string> { loading.texture.name };
		// The 40-frame cap ends the loop if scene 2 never loads; a texture name is recorded only
		// when it changes, so the list holds the sequence of frames rather than one entry per
		// frame.
		for (int i = 0; i < 40 && Application.loadedLevel != 2; i++) {
			Scenes.Frame();
			if (loading.texture.name != shown[shown.Count - 1]) shown.Add(loading.texture.name);
		}
		Assert.Equal(2, Application.loadedLevel);
		// Expected: the starting texture, then loading1 to loading3 three times over, ten names in
		// all.
		Assert.Equal("loading loading1 loading2 loading3 loading1 loading2 loading3 loading1 loading2 loading3", string.Join(" ", shown));
	}

	[Fact]
	public void Slider_steps_the_vehicle_saves_it_and_eases_to_its_slot() {
		Play.Load(1);
		Slider slider = Scenes.Find<Slider>();
		Assert.Equal(1, PlayerData.getTruckID());
		Assert.Equal(slider.transform3.position.x, slider.Truck_3.position.x);
		// Two forward taps take the mode from ONE to THREE; each tap saves the truck ID, sets the
		// static texture_no and plays one click.
		Scenes.Tap(slider.forward_gui_texture);
		Scenes.Tap(slider.forward_gui_texture);
		Assert.Equal(SLIDER_MODE.THREE, slider.mode);
		Assert.Equal(3, PlayerData.getTruckID());
		Assert.Equal(3, tractorselection.texture_no);
		Assert.Equal(new[] { "click", "click" }, Play.Played(slider.audio));
		// The move is eased over frames, so after 100 frames the slider only has to match the
		// slot's x to one decimal place.
		Scenes.Frames(100);
		Assert.Equal(slider.transform3.position.x, slider.transform.position.x, 1);
	}

	[Fact]
	public void Slider_stops_at_FOUR_and_ONE_greying_the_arrow_at_that_end() {
		Play.Load(1);
		Slider slider = Scenes.Find<Slider>();
		// Four taps are one more than ONE to FOUR needs, so the extra tap checks that the mode
		// stops at FOUR.
		for (int i = 0; i < 4; i++) Scenes.Tap(slider.forward_gui_texture);
		Assert.Equal(SLIDER_MODE.FOUR, slider.mode);
		Assert.Equal(4, PlayerData.getTruckID());
		Assert.Same(slider.right_grey_texture, slider.right_texture.texture);
		// Four backward taps likewise stop at ONE, grey the left arrow and restore the right
		// arrow's normal texture.
		for (int i = 0; i < 4; i++) Scenes.Tap(slider.backward_gui_texture);
		Assert.Equal(SLIDER_MODE.ONE, slider.mode);
		Assert.Equal(1, tractorselection.texture_no);
		Assert.Same(slider.left_grey_texture, slider.left_texture.texture);
		Assert.Same(slider.right_original_texture, slider.right_texture.texture);
	}

	[Fact]
	public void Slider_choice_paints_the_car_in_the_level() {
		// Reset to 0 so that the car's paint can only come from the slider taps below.
		tractorselection.texture_no = 0;
		Play.Load(1);
		Scenes.Tap(Scenes.Find<Slider>().forward_gui_texture);
		Scenes.Tap(Scenes.Find<Slider>().forward_gui_texture);
		Scenes.Tap(Scenes.Find<UISelection>().accept);
		// Accept leads through the preloader to scene 2, and Level1 then to scene 3, where both
		// car bodies are expected to wear the material for slot 3.
		Scenes.RunUntil(2);
		Scenes.Tap(Scenes.Find<LevelSelection>().Level1);
		Scenes.RunUntil(3);
		Car_Controller car = Scenes.Find<Car_Controller>();
		Assert.Same(car.car3_D_texture, car.car_body.renderer.material);
		Assert.Same(car.car3_D_texture, car.car_body2.renderer.material);
	}

	[Fact]
	public void Paint_picker_paints_both_bodies_and_selects_one_boat() {
		Play.Load(99);
		// Scene 99 is empty, so the picker, its two bodies, four materials and four boat buttons
		// are built by hand; Scenes.Set fills the numbered fields by name.
		tractorselection picker = Scenes.Add<tractorselection>(new GameObject("picker"));
		picker.trac_body = new GameObject("trac_body");
		picker.trac_body2 = new GameObject("trac_body2");
		Scenes.Add<Renderer>(picker.trac_body);
		Scenes.Add<Renderer>(picker.trac_body2);
		for (int i = 1; i <= 4; i++) {
			Scenes.Set(picker, "trac" + i, new Material { name = "trac" + i });
			Scenes.Set(picker, "boat" + i, Scenes.Gui("boat" + i, i * 200, 100, 150, 150));
			Scenes.Set(picker, "selected_boat" + i, Scenes.Tex("selected" + i));
			Scenes.Set(picker, "unselected_boat" + i, Scenes.Tex("unselected" + i));
		}
		// The first frame applies choice 1: trac1 on the body and boat1 shown as selected.
		Scenes.Frame();
		Assert.Same(picker.trac1, picker.trac_body.renderer.material);
		Assert.Same(picker.selected_boat1, picker.boat1.texture);
		Assert.Equal(1, tractorselection.texture_no);
		// Tapping boat3 repaints both bodies, shows boat3 selected and turns boat1 back to
		// unselected.
		Scenes.Tap(picker.boat3);
		Assert.Same(picker.trac3, picker.trac_body.renderer.material);
		Assert.Same(picker.trac3, picker.trac_body2.renderer.material);
		Assert.Same(picker.selected_boat3, picker.boat3.texture);
		Assert.Same(picker.unselected_boat1, picker.boat1.texture);
		Assert.Equal(3, tractorselection.texture_no);
	}

	[Fact]
	public void Accept_and_back_click_press_and_go_through_the_preloader() {
		Play.Load(1);
		UISelection buttons = Scenes.Find<UISelection>();
		// Accept shows its pressed texture and clicks at once; the scene change then goes through
		// the preloader, whose level_int tells where it leads: 2 for accept, 0 for back.
		Scenes.Tap(buttons.accept);
		Assert.Same(buttons.accept_down_texture, buttons.accept.texture);
		Assert.Equal(new[] { "click" }, Play.Played(buttons.audio));
		Scenes.RunUntil(Preloader.perloader_int);
		Assert.Equal(2, Preloader.level_int);
		Play.Load(1);
		buttons = Scenes.Find<UISelection>();
		Scenes.Tap(buttons.back);
		Assert.Same(buttons.back_down_texture, buttons.back.texture);
		Scenes.RunUntil(Preloader.perloader_int);
		Assert.Equal(0, Preloader.level_int);
	}

	[Fact]
	public void Level_menu_first_run_saves_3_ignores_a_locked_level_and_plays_level_1() {
		// A saved level of 0 counts as a first run: loading the level menu stores 3, the scene
		// index of LEVEL.ONE.
		PlayerData.SetLevel(0);
		Play.Load(2);
		Assert.Equal(3, PlayerData.getLevel());
		LevelSelection menu = Scenes.Find<LevelSelection>();
		// Level2 is still locked, so its tap plays no click and does not show the unlocked
		// texture.
		Scenes.Tap(menu.Level2);
		Assert.Empty(menu.audio.played);
		Assert.NotSame(menu._level2, menu.Level2.texture);
		Scenes.Tap(menu.Level1);
		Assert.Equal(new[] { "click" }, Play.Played(menu.audio));
		Assert.Same(menu._level1, menu.Level1.texture);
		Scenes.RunUntil(Preloader.perloader_int);
		Assert.Equal(3, Preloader.level_int);
	}

	[Fact]
	public void Saved_level_unlocks_the_levels_below_it_and_back_goes_to_its_screen() {
		// Saved level 6 is the scene index of LEVEL.FOUR (3 + 3), so levels 1 to 4 show unlocked
		// textures while level 5 stays locked.
		PlayerData.SetLevel(6);
		Play.Load(2);
		LevelSelection menu = Scenes.Find<LevelSelection>();
		Assert.Same(menu._level2, menu.Level2.texture);
		Assert.Same(menu._level4, menu.Level4.texture);
		Assert.NotSame(menu._level5, menu.Level5.texture);
		Scenes.Tap(menu.Level4);
		Assert.Same(menu._level4_glow, menu.Level4.texture);
		Scenes.RunUntil(Preloader.perloader_int);
		Assert.Equal(6, Preloader.level_int);
		Play.Load(2);
		// Back from the level menu leads to scene 1, the slider.
		Scenes.Tap(Scenes.Find<LevelSelection>().Back_Bttn);
		Scenes.RunUntil(Preloader.perloader_int);
		Assert.Equal(1, Preloader.level_int);
	}

	[Fact]
	public void Sound_button_turns_sound_off_and_a_level_tap_then_plays_no_click() {
		Play.Load(2);
		LevelSelection menu = Scenes.Find<LevelSelection>();
		// The sound flag is static, and Play.Load sets it to true, so each test starts with sound
		// on.
		Scenes.Tap(menu.Sound_Bttn);
		Assert.False(LevelSelection.sound);
		Assert.Same(menu.Sound_off, menu.Sound_Bttn.texture);
		// With sound off, a level tap plays no click.
		Scenes.Tap(menu.Level1);
		Assert.Empty(menu.audio.played);
		Scenes.Tap(menu.Sound_Bttn);
		Assert.True(LevelSelection.sound);
		Assert.Same(menu.Sound_on, menu.Sound_Bttn.texture);
	}
}
