// Stand-in for the Unity engine, written from what the game's scripts call, not from the engine's source.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	/// <summary>
	/// A new object joins the running scene, with a Transform.
	/// </summary>
	public class GameObject : Object {
		public string tag = "Untagged";
		public bool active = true;
		public Transform transform;
		internal List<Component> components = new List<Component>();

		public GameObject(string name) {
			this.name = name;
			Engine.objects.Add(this);
			transform = (Transform)AddComponent(typeof(Transform));
		}

		/// <summary>
		/// Awake and Start run before the component's first frame, so the host can fill its fields first.
		/// </summary>
		public Component AddComponent(Type componentType) {
			Component component = (Component)Activator.CreateInstance(componentType);
			component.gameObject = this;
			components.Add(component);
			Engine.fresh.Add(component);
			return component;
		}

		public Component GetComponent(Type type) {
			return components.Find(type.IsInstanceOfType);
		}

		public T GetComponent<T>() where T : Component {
			return (T)GetComponent(typeof(T));
		}

		public Renderer renderer {
			get { return GetComponent<Renderer>(); }
		}
	}
}
