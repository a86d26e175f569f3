// Stand-in for the Unity engine, written from what the game's scripts call, not from the engine's source.
namespace UnityEngine {
	public static class Mathf {
		public const float PI = (float)System.Math.PI;
		public const float Rad2Deg = 57.29578f;

		public static float Atan2(float y, float x) {
			return (float)System.Math.Atan2(y, x);
		}

		public static float Clamp(float value, float min, float max) {
			return value < min ? min : value > max ? max : value;
		}

		public static float Lerp(float a, float b, float t) {
			return a + (b - a) * Clamp(t, 0, 1);
		}

		public static float MoveTowards(float current, float target, float maxDelta) {
			if (System.Math.Abs(target - current) <= maxDelta) return target;
			return current + System.Math.Sign(target - current) * maxDelta;
		}

		public static float Round(float f) {
			return (float)System.Math.Round(f);
		}
	}
}
