// Stand-in for the Unity engine, written from what the game's scripts call, not from the engine's source.
namespace UnityEngine {
	/// <summary>
	/// No physics: plain fields.
	/// </summary>
	public class Rigidbody : Component {
		public Vector3 centerOfMass;
		public Vector3 velocity;
		public bool isKinematic;
	}
}
