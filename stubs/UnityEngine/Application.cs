// Stand-in for the Unity engine, written from what the game's scripts call, not from the engine's source.
namespace UnityEngine {
	public static class Application {
		public static int loadedLevel;

		/// <summary>
		/// Takes effect at the end of the frame.
		/// </summary>
		public static void LoadLevel(int index) {
			Engine.levelToLoad = index;
		}

		/// <summary>
		/// Every level is local, so it is always fully streamed.
		/// </summary>
		public static float GetStreamProgressForLevel(int levelIndex) {
			return 1;
		}
	}
}
