// Stand-in for the Unity engine, written from what the game's scripts call, not from the engine's source.
namespace UnityEngine {
	/// <summary>
	/// Nothing is drawn here.
	/// </summary>
	public static class GUI {
		public static Matrix4x4 matrix;

		public static void DrawTexture(Rect position, Texture image) {
		}
	}
}
