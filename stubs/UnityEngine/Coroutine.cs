// Stand-in for the Unity engine, written from what the game's scripts call, not from the engine's source.
using System.Collections;

namespace UnityEngine {
	/// <summary>
	/// yield null waits one frame, WaitForSeconds waits game time, and a yielded Coroutine waits
	/// until it ends.
	/// </summary>
	public class Coroutine {
		internal MonoBehaviour owner;
		internal bool done;
		IEnumerator routine;
		object waitingFor;
		float resumeAt;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine) {
			this.owner = owner;
			this.routine = routine;
		}

		internal void Step() {
			Coroutine inner = waitingFor as Coroutine;
			if ((inner != null && !inner.done) || Engine.time < resumeAt) return;
			if (!routine.MoveNext()) {
				done = true;
				return;
			}
			waitingFor = routine.Current;
			WaitForSeconds wait = waitingFor as WaitForSeconds;
			if (wait != null) resumeAt = Engine.time + wait.seconds;
		}
	}
}
