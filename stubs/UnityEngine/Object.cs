// Stand-in for the game engine's object model, written for this project from the scripts' calls; not the engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }
		internal bool destroyed;

		/// <summary>False for a missing or destroyed object.</summary>
		public static implicit operator bool(Object o) { return (object)o != null && !o.destroyed; }

		/// <summary>Copies the object with its children and components into the scene and returns the copy of what was passed.</summary>
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			GameObject source = original as GameObject ?? ((Component)(Object)original).gameObject;
			var map = new Dictionary<Object, Object>();
			GameObject copy = source.Copy(map);
			foreach (Component c in map.Values.OfType<Component>().ToList())
				c.Remap(map);
			copy.name = source.name + "(Clone)";
			copy.transform.parentTransform = null;
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			Host.roots.Add(copy);
			// Awake is called here for every component of the copy, even an inactive one; Unity
			// waits until the object becomes active.
			foreach (GameObject go in Host.Tree(copy).ToList())
				foreach (Component c in go.components.ToList())
					Host.Call(c, "Awake");
			return (T)map[original];
		}

		public static void Destroy(Object obj) { Destroy(obj, 0); }

		/// <summary>Done at the end of the frame once the seconds have passed.</summary>
		public static void Destroy(Object obj, float t)
		{
			if (obj) Host.destroys.Add(new KeyValuePair<Object, float>(obj, Time.time + t));
		}

		internal virtual void DestroyNow() { destroyed = true; }
	}

	public class Component : Object
	{
		public GameObject gameObject;
		internal bool started;
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
		public void SendMessage(string methodName, object value = null) { gameObject.SendMessage(methodName, value); }
		public void BroadcastMessage(string methodName, object value = null) { gameObject.BroadcastMessage(methodName, value); }

		internal virtual Component Clone()
		{
			var k = (Component)MemberwiseClone();
			k.started = false;
			return k;
		}

		/// <summary>Points the copy's references to parts of the copied object at the copy's parts.</summary>
		internal void Remap(Dictionary<Object, Object> map)
		{
			for (Type t = GetType(); t != typeof(Object); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (f.GetValue(this) is Object o && map.TryGetValue(o, out Object copy))
						f.SetValue(this, copy);
		}

		internal override void DestroyNow()
		{
			base.DestroyNow();
			gameObject.components.Remove(this);
		}
	}

	public class Behaviour : Component
	{
		/// <summary>
		/// A plain field here: setting it calls no OnEnable or OnDisable, unlike Unity.
		/// </summary>
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public Coroutine StartCoroutine(IEnumerator routine) { return Host.StartCoroutine(this, routine); }
		public Coroutine StartCoroutine(string methodName) { return StartCoroutine((IEnumerator)Host.Method(GetType(), methodName).Invoke(this, null)); }
		public void InvokeRepeating(string methodName, float time, float repeatRate) { Host.invokes.Add(new Invocation { owner = this, method = methodName, next = Time.time + time, rate = repeatRate }); }
		public static void print(object message) { Console.WriteLine(message); }
	}

	public sealed class GameObject : Object
	{
		/// <summary>
		/// Any string is accepted here; Unity throws when a tag that is not defined in the project
		/// is set.
		/// </summary>
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component>();
		public bool activeSelf { get; private set; } = true;

		public GameObject(string name) : this(name, true) {}

		internal GameObject(string name, bool inScene)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add(transform);
			if (inScene) Host.roots.Add(this);
		}

		public bool active { get { return activeSelf; } set { SetActive(value); } }
		/// <summary>
		/// Only the flag changes here; Unity also calls OnEnable or OnDisable on the object's
		/// scripts.
		/// </summary>
		public void SetActive(bool value) { activeSelf = value; }
		public bool activeInHierarchy { get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		internal bool inScene { get { return Host.roots.Contains(transform.root.gameObject); } }

		/// <summary>The first active object in the scene with the tag.</summary>
		public static GameObject FindWithTag(string tag) { return Host.All().FirstOrDefault(g => g.tag == tag && g.activeInHierarchy); }

		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T { gameObject = this };
			components.Add(c);
			// Awake runs here for any object in the scene, active or not; Unity calls it only once
			// the object is active.
			if (inScene) Host.Call(c, "Awake");
			return c;
		}

		public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }

		/// <summary>Calls the method on every component that has it, if the object is active.</summary>
		public void SendMessage(string methodName, object value = null)
		{
			if (!this || !activeInHierarchy) return;
			// A method name that no component has is skipped silently here, while Unity's default
			// options log an error.
			foreach (Component c in components.ToList())
				Host.Call(c, methodName, value);
		}

		public void BroadcastMessage(string methodName, object value = null)
		{
			foreach (GameObject go in Host.Tree(this).ToList())
				go.SendMessage(methodName, value);
		}

		internal GameObject Copy(Dictionary<Object, Object> map)
		{
			var go = new GameObject(name, false) { tag = tag, activeSelf = activeSelf };
			go.components.Clear();
			map[this] = go;
			foreach (Component c in components)
			{
				Component k = c.Clone();
				go.components.Add(k);
				map[c] = k;
			}
			go.transform = (Transform)map[transform];
			foreach (Transform child in transform.children)
				go.transform.children.Add(child.gameObject.Copy(map).transform);
			return go;
		}

		internal override void DestroyNow()
		{
			foreach (GameObject go in Host.Tree(this).ToList())
			{
				go.destroyed = true;
				foreach (Component c in go.components) c.destroyed = true;
			}
			transform.parent?.children.Remove(transform);
			Host.roots.Remove(this);
		}
	}

	public enum Space { World, Self }

	public class Transform : Component
	{
		Vector3 localPosition;
		Quaternion localRotation = Quaternion.identity;
		internal Transform parentTransform;
		internal List<Transform> children = new List<Transform>();
		public Vector3 localScale = Vector3.one;

		public Vector3 position
		{
			// Parent scale is left out of the world position here; Unity scales the local position
			// by it.
			get { return parent == null ? localPosition : parent.position + parent.rotation * localPosition; }
			set { localPosition = parent == null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position); }
		}

		public Quaternion rotation
		{
			get { return parent == null ? localRotation : parent.rotation * localRotation; }
			set { localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value; }
		}

		/// <summary>Setting it keeps the world position and rotation.</summary>
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 p = position;
				Quaternion r = rotation;
				bool wasInScene = gameObject.inScene;
				if (parentTransform == null) Host.roots.Remove(gameObject);
				else parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null) value.children.Add(this);
				else if (wasInScene) Host.roots.Add(gameObject);
				position = p;
				rotation = r;
			}
		}

		public Transform root { get { return parent == null ? this : parent.root; } }
		public Vector3 forward { get { return rotation * Vector3.forward; } }

		public void Translate(Vector3 translation, Space relativeTo = Space.Self)
		{
			position += relativeTo == Space.Self ? rotation * translation : translation;
		}

		/// <summary>Euler degrees.</summary>
		public void Rotate(Vector3 eulers, Space relativeTo = Space.Self)
		{
			Quaternion q = Quaternion.Euler(eulers);
			if (relativeTo == Space.Self) localRotation = localRotation * q;
			else rotation = q * rotation;
		}

		public void Rotate(float x, float y, float z) { Rotate(new Vector3(x, y, z)); }

		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			Quaternion q = Quaternion.AngleAxis(angle, axis);
			position = point + q * (position - point);
			rotation = q * rotation;
		}

		public void LookAt(Transform target) { LookAt(target.position); }
		public void LookAt(Vector3 worldPosition) { rotation = Quaternion.LookRotation(worldPosition - position); }

		internal override Component Clone()
		{
			var k = (Transform)base.Clone();
			k.children = new List<Transform>();
			return k;
		}
	}
}
