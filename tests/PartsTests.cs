/*
 * Covers the smaller pieces: the showcase truck's spin, anchored GUI layout, level audio sources,
 * a test button, and PlayerData's mappings between LEVEL, SLIDER_MODE and saved numbers. Most
 * tests build their objects by hand in the empty scene 99 and run one frame.
 */
using UnityEngine;
using Xunit;

public class PartsTests {
	[Fact]
	public void Showcase_truck_spins_about_its_up_axis_at_its_speed() {
		Play.Load(1);
		CarRotation truck = Scenes.Find<CarRotation>();
		float before = truck.transform.localEulerAngles.y;
		// The test expects 50 frames to add rotation_speed degrees to the y angle, to two decimal
		// places.
		Scenes.Frames(50);
		Assert.Equal(before + truck.rotation_speed, truck.transform.localEulerAngles.y, 2);
	}

	[Fact]
	public void GUI_layout_scales_the_inset_and_places_it_from_its_anchors() {
		// On a 960 by 600 screen the 200 by 100 inset becomes 100 by 50; x sits 10% of 960 in from
		// the right (-96) and y sits 20% of 600 from the top (120).
		Play.Load(99, 960, 600);
		GUITexture button = Scenes.Gui("button", 0, 0, 200, 100);
		UI layout = Scenes.Add<UI>(button.gameObject);
		layout.anchorx = MUIxAnchor.Right;
		layout.xpercentage = 0.1f;
		layout.anchory = MUIyAnchor.Top;
		layout.ypercentage = 0.2f;
		Scenes.Frame();
		Assert.Equal(new Rect(-96, 120, 100, 50), button.pixelInset);
		Assert.Equal(96, GUIRelative.xPercentFrom(MUIxAnchor.Left, 960, 0.1f), 3);
		Assert.Equal(-120, GUIRelative.yPercentFrom(MUIyAnchor.Bottom, 600, 0.2f), 3);
	}

	[Fact]
	public void Level_audio_adds_two_sources_the_first_with_the_background_clip() {
		Play.Load(99);
		LevelAudio level = Scenes.Add<LevelAudio>(new GameObject("LevelAudio"));
		level.bg_clip = Scenes.Clip("background");
		Scenes.Frame();
		Assert.Same(level.bg_clip, level.audio_source.clip);
		// The two sources are distinct and sit on the same object; only the first is expected to
		// carry bg_clip.
		Assert.NotSame(level.audio_source, level.audio_source1);
		Assert.Same(level.gameObject, level.audio_source1.gameObject);
	}

	[Fact]
	public void Test_button_shows_hello_when_tapped() {
		Play.Load(99);
		Test test = Scenes.Add<Test>(new GameObject("Test"));
		test.hi = Scenes.Gui("hi", 100, 100, 100, 100);
		test.hello = Scenes.Tex("hello");
		Scenes.Frame();
		Scenes.Tap(test.hi);
		Assert.Same(test.hello, test.hi.texture);
	}

	[Fact]
	public void PlayerData_maps_levels_and_modes_with_a_default_for_unknown_values() {
		// A LEVEL maps to a scene index by adding 3, so ONE is scene 3; getLevelMode reverses that
		// mapping and getCurrentNextLevel steps one level on.
		for (LEVEL level = LEVEL.ONE; level <= LEVEL.TWENTY; level++) {
			Assert.Equal((int)level + 3, PlayerData.getCurrentLevel(level));
			Assert.Equal(level, PlayerData.getLevelMode((int)level + 3));
			if (level < LEVEL.TWENTY) Assert.Equal(level + 1, PlayerData.getCurrentNextLevel(level));
		}
		// Inputs out of range give defaults: no level follows TWENTY, scene 23 has no LEVEL, and
		// (LEVEL)20 maps to 0.
		Assert.Equal(default(LEVEL), PlayerData.getCurrentNextLevel(LEVEL.TWENTY));
		Assert.Equal(default(LEVEL), PlayerData.getLevelMode(23));
		Assert.Equal(0, PlayerData.getCurrentLevel((LEVEL)20));
		for (SLIDER_MODE mode = SLIDER_MODE.ONE; mode <= SLIDER_MODE.FOUR; mode++) {
			PlayerData.SetModeID(mode);
			Assert.Equal(mode, PlayerData.GetModeID(PlayerData.getTruckID()));
		}
		// (SLIDER_MODE)4 is one past FOUR, yet it saves truck ID 4, the same number FOUR saves.
		PlayerData.SetModeID((SLIDER_MODE)4);
		Assert.Equal(4, PlayerData.getTruckID());
		Assert.Equal(default(SLIDER_MODE), PlayerData.GetModeID(0));
	}
}
