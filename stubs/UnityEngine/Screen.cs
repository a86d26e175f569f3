// Stand-in for the Unity engine, written from what the game's scripts call, not from the engine's source.
namespace UnityEngine {
	/// <summary>
	/// Size in pixels, set by the host.
	/// </summary>
	public static class Screen {
		public static int width, height;
	}
}
