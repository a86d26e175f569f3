using System.Collections.Generic;
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts a scene of Scenes, or an empty one (an unregistered index), as the game loads it.
/// </summary>
static class Play {
	public static void Load(int scene, int width = 1280, int height = 800) {
		Screen.width = width;
		Screen.height = height;
		LevelSelection.sound = true;
		Scenes.Register();
		Application.LoadLevel(scene);
		Scenes.Frames(2);
	}

	public static List<string> Played(AudioSource source) {
		return source.played.ConvertAll(clip => clip.name);
	}
}
