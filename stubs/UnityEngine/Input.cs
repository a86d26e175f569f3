// Stand-in for the Unity engine, written from what the game's scripts call, not from the engine's source.
using System.Collections.Generic;

namespace UnityEngine {
	/// <summary>
	/// State that the host sets; mouseDown and touches last one frame.
	/// </summary>
	public static class Input {
		public static Vector3 mousePosition;
		public static bool mouseDown;
		public static List<string> buttonsHeld = new List<string>();
		public static Touch[] touches = new Touch[0];
		public static bool multiTouchEnabled;

		public static bool GetMouseButtonDown(int button) {
			return button == 0 && mouseDown;
		}

		public static bool GetButton(string buttonName) {
			return buttonsHeld.Contains(buttonName);
		}

		public static int touchCount {
			get { return touches.Length; }
		}

		public static Touch GetTouch(int index) {
			return touches[index];
		}
	}
}
