// Stand-in for the Unity engine, written from what the game's scripts call, not from the engine's source.
namespace UnityEngine {
	public class Camera : Component {
		public static Camera mainCamera {
			get {
				GameObject main = Engine.objects.Find(o => o.tag == "MainCamera");
				return main == null ? null : main.GetComponent<Camera>();
			}
		}
	}
}
