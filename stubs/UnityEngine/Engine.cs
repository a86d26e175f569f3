// Stand-in for the Unity engine, written from what the game's scripts call, not from the engine's source.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	/// <summary>
	/// The engine's own part: runs frames over the scene's objects, calling the scripts' methods
	/// by name, and builds the scene that the host registered under a loaded index.
	/// </summary>
	public static class Engine {
		public static List<GameObject> objects = new List<GameObject>();
		internal static List<Component> fresh = new List<Component>();
		internal static List<Coroutine> coroutines = new List<Coroutine>();
		internal static int levelToLoad = -1;
		internal static float time;
		static Dictionary<int, Action> scenes = new Dictionary<int, Action>();

		public static void RegisterScene(int index, Action build) {
			scenes[index] = build;
		}

		public static void Frame(float deltaTime) {
			Time.deltaTime = Time.smoothDeltaTime = deltaTime;
			time += deltaTime;
			List<Component> starting = fresh.FindAll(c => c.gameObject.active);
			fresh.RemoveAll(starting.Contains);
			foreach (Component c in starting) Call(c, "Awake");
			foreach (Component c in starting) {
				IEnumerator routine = Call(c, "Start") as IEnumerator;
				if (routine != null) ((MonoBehaviour)c).StartCoroutine(routine);
			}
			Coroutine[] running = coroutines.ToArray();
			CallAll("FixedUpdate");
			CallAll("Update");
			foreach (Coroutine c in running) {
				if (!c.done && c.owner.gameObject.active) c.Step();
			}
			coroutines.RemoveAll(c => c.done);
			CallAll("LateUpdate");
			CallAll("OnGUI");
			Input.mouseDown = false;
			Input.touches = new Touch[0];
			if (levelToLoad >= 0) {
				objects.Clear();
				fresh.Clear();
				coroutines.Clear();
				Application.loadedLevel = levelToLoad;
				levelToLoad = -1;
				Action build;
				if (scenes.TryGetValue(Application.loadedLevel, out build)) build();
			}
		}

		static void CallAll(string method) {
			foreach (GameObject o in objects.ToArray()) {
				foreach (Component c in o.components.ToArray()) {
					if (o.active && !fresh.Contains(c)) Call(c, method);
				}
			}
		}

		static object Call(Component c, string method) {
			MethodInfo m = c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			return m == null ? null : m.Invoke(c, BindingFlags.DoNotWrapExceptions, null, null, null);
		}
	}
}
