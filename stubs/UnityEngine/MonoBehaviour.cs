// Stand-in for the Unity engine, written from what the game's scripts call, not from the engine's source.
using System.Collections;

namespace UnityEngine {
	public class MonoBehaviour : Component {
		/// <summary>
		/// Runs the routine up to its first yield now; Engine.Frame runs the rest.
		/// </summary>
		public Coroutine StartCoroutine(IEnumerator routine) {
			Coroutine coroutine = new Coroutine(this, routine);
			coroutine.Step();
			if (!coroutine.done) Engine.coroutines.Add(coroutine);
			return coroutine;
		}
	}
}
