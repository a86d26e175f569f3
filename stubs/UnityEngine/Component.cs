// Stand-in for the Unity engine, written from what the game's scripts call, not from the engine's source.
using System;

namespace UnityEngine {
	public class Component : Object {
		public GameObject gameObject;

		public Transform transform {
			get { return gameObject.transform; }
		}

		public string tag {
			get { return gameObject.tag; }
		}

		public Component GetComponent(Type type) {
			return gameObject.GetComponent(type);
		}

		public T GetComponent<T>() where T : Component {
			return gameObject.GetComponent<T>();
		}

		public AudioSource audio {
			get { return GetComponent<AudioSource>(); }
		}

		public Rigidbody rigidbody {
			get { return GetComponent<Rigidbody>(); }
		}

		public Renderer renderer {
			get { return GetComponent<Renderer>(); }
		}
	}
}
