// Stand-in for the Unity engine, written from what the game's scripts call, not from the engine's source.
namespace UnityEngine {
	/// <summary>
	/// No physics: rpm is what the host sets.
	/// </summary>
	public class WheelCollider : Collider {
		public float rpm;
		public float radius;
		public float motorTorque;
		public float brakeTorque;
		public float steerAngle;
	}
}
