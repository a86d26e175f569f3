// Stand-in for the Unity engine, written from what the game's scripts call, not from the engine's source.
namespace UnityEngine {
	/// <summary>
	/// Set by Engine.Frame.
	/// </summary>
	public static class Time {
		public static float deltaTime, smoothDeltaTime;
	}
}
