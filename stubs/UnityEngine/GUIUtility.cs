// Stand-in for the Unity engine, written from what the game's scripts call, not from the engine's source.
namespace UnityEngine {
	public static class GUIUtility {
		public static void RotateAroundPivot(float angle, Vector2 pivotPoint) {
		}
	}
}
