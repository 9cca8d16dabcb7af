// Stand-in for Unity's Object, GameObject and Component: plain C#, with Unity's rules where the
// game's scripts lean on them (a destroyed object is null, Find sees active objects only).
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		static bool Gone(Object o) { return ReferenceEquals(o, null) || o.destroyed; }
		public static bool operator ==(Object a, Object b) { return Gone(a) ? Gone(b) : !Gone(b) && ReferenceEquals(a, b); }
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return !Gone(o); }
		public override bool Equals(object o) { return ReferenceEquals(this, o); }
		public override int GetHashCode() { return base.GetHashCode(); }

		public static void Destroy(Object o) { if (o) Engine.doomed.Add(o); }
		/// <summary>
		/// Passing a component here throws an invalid cast, whereas Unity keeps the component's
		/// GameObject.
		/// </summary>
		public static void DontDestroyOnLoad(Object o) { Engine.kept.Add((GameObject)o); }

		public static Object Instantiate(Object original)
		{
			var src = (GameObject)original;
			var copy = new GameObject(src.name + "(Clone)") { tag = src.tag };
			copy.transform.localPosition = src.transform.localPosition;
			// Only the name with (Clone) added, the tag, the local position and the component
			// types are copied. Field values and children stay behind, unlike Unity, which clones
			// the whole hierarchy with its values.
			foreach (var c in src.components.Where(c => !(c is Transform))) copy.AddComponent(c.GetType());
			return copy;
		}
	}

	public class GameObject : Object
	{
		public string name;
		public string tag = "Untagged";
		internal bool active = true;
		internal readonly long serial = ++Engine.serials;
		internal readonly List<Component> components = new List<Component>();
		public Transform transform { get; private set; }

		public GameObject(string name = "GameObject")
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add(transform);
			Engine.roots.Add(this);
		}

		public bool activeInHierarchy { get { return !destroyed && active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive(bool value)
		{
			if (active == value) return;
			active = value;
			if (value && !Engine.building) Engine.Wake(this);
			else Engine.routines.RemoveAll(r => !r.owner.gameObject.activeInHierarchy);
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component AddComponent(Type type)
		{
			foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (GetComponent(r.type) == null) AddComponent(r.type);
			var c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			if (!Engine.building && activeInHierarchy) Engine.Awake(c);
			return c;
		}

		internal Component GetComponent(Type type) { return components.FirstOrDefault(c => type.IsInstanceOfType(c) && !c.destroyed); }
		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }
		internal IEnumerable<T> GetComponents<T>() { return components.OfType<T>().ToList(); }

		public void SendMessage(string method) { Engine.Send(this, method, null, false, true); }
		public void SendMessage(string method, object value) { Engine.Send(this, method, value, true, true); }

		public static GameObject Find(string name) { return Engine.All().FirstOrDefault(g => g.name == name && g.activeInHierarchy); }
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string name { get { return gameObject.name; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public void StartCoroutine(System.Collections.IEnumerator routine) { Engine.Resume(new Engine.Routine { owner = this, body = routine }); }
		public void Invoke(string method, float delay) { Engine.invokes.Add(new Engine.Call { owner = this, method = method, at = Time.time + delay }); }
		public static void print(object message) { Engine.Log(message.ToString()); }
	}
}
