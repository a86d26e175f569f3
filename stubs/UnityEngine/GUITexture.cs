// Stand-in for the Unity engine, written from what the game's scripts call, not from the engine's source.
namespace UnityEngine {
	/// <summary>
	/// Placed at its transform's position as a fraction of the screen, offset by pixelInset.
	/// </summary>
	public class GUITexture : Component {
		public Texture texture;
		public Rect pixelInset;

		public Rect GetScreenRect() {
			return new Rect(transform.position.x * Screen.width + pixelInset.x,
				transform.position.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
		}

		public bool HitTest(Vector3 screenPosition) {
			return GetScreenRect().Contains(screenPosition);
		}
	}
}
