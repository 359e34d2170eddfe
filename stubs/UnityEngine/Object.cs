// Stand-in for Unity's scene objects: Object, GameObject, Component, Behaviour, MonoBehaviour and Transform.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string objectName = "";
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		static bool IsNull(Object o) { return (object)o == null || o.destroyed; }
		public static bool operator ==(Object a, Object b) { return IsNull(a) ? IsNull(b) : !IsNull(b) && ReferenceEquals(a, b); }
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object other) { return other is Object o ? this == o : other == null && IsNull(this); }
		public override int GetHashCode() { return base.GetHashCode(); }

		/// <summary>Copies the object, its components and children; references to the original's own parts point at the copy's.</summary>
		public static Object Instantiate(Object original)
		{
			GameObject source = original is Component c ? c.gameObject : (GameObject)original;
			var map = new Dictionary<object, object>();
			GameObject copy = Copy(source, source.name + "(Clone)", null, map);
			foreach (object part in map.Values)
			{
				// Arrays keep pointing at the original's parts; only fields holding a mapped
				// object or a generic list are remapped, unlike Unity, which remaps references
				// inside serialized arrays too.
				for (System.Type t = part.GetType(); part is Component && t != typeof(Component); t = t.BaseType)
				{
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						object value = f.GetValue(part);
						if (value is IList list && value.GetType().IsGenericType)
						{
							IList fresh = (IList)System.Activator.CreateInstance(value.GetType());
							foreach (object item in list) fresh.Add(item != null && map.TryGetValue(item, out object m) ? m : item);
							f.SetValue(part, fresh);
						}
						else if (value != null && map.TryGetValue(value, out object mapped))
						{
							f.SetValue(part, mapped);
						}
					}
				}
			}
			Engine.Wake();
			return (Object)map[original];
		}

		static GameObject Copy(GameObject source, string name, Transform parent, Dictionary<object, object> map)
		{
			GameObject copy = new GameObject(name);
			copy.transform.parent = parent;
			copy.transform.localPosition = parent == null ? source.transform.position : source.transform.localPosition;
			copy.transform.localScale = source.transform.localScale;
			copy.tag = source.tag;
			copy.SetActiveQuiet(source.activeSelf);
			map[source] = copy;
			map[source.transform] = copy.transform;
			foreach (Component part in source.components)
			{
				if (part is Transform) continue;
				Component clone = (Component)part.MemberwiseClone();
				clone.gameObject = copy;
				copy.components.Add(clone);
				map[part] = clone;
			}
			foreach (GameObject child in Engine.SceneObjects())
				if (child.transform.parent == source.transform) Copy(child, child.name, copy.transform, map);
			return copy;
		}

		public static void Destroy(Object obj, float t = 0f)
		{
			Engine.ScheduleDestroy(obj, t);
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		bool active = true;

		/// <summary>
		/// Any string is accepted as a tag, unlike Unity, which throws for a tag that is not
		/// defined.
		/// </summary>
		public string tag { get; set; } = "Untagged";
		public Transform transform { get; }

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add(transform);
			Engine.Register(this);
		}

		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		internal void SetActiveQuiet(bool value) { active = value; }

		public void SetActive(bool value)
		{
			if (active == value) return;
			active = value;
			if (value) Engine.Wake();
			else Engine.StopInactiveCoroutines();
		}

		public T GetComponent<T>() where T : class
		{
			foreach (Component c in components)
				if (c is T found && !c.destroyed) return found;
			return null;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T { gameObject = this };
			components.Add(c);
			if (c is MonoBehaviour && activeInHierarchy) Engine.Wake();
			return c;
		}

		public static GameObject Find(string name)
		{
			return Engine.Find(name);
		}

		/// <summary>Calls the named method, private ones too, on every script of this object.</summary>
		public void SendMessage(string methodName)
		{
			Send(methodName);
		}

		internal void Send(string methodName, params object[] args)
		{
			foreach (Component c in components.ToArray())
				if (c is MonoBehaviour b && !b.destroyed) Engine.CallMethod(b, methodName, args);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T>() where T : class
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Engine.StartCoroutine(this, routine);
			return new Coroutine();
		}

		public void StopAllCoroutines()
		{
			Engine.StopCoroutines(this);
		}

		public void Invoke(string methodName, float time)
		{
			Engine.AddInvoke(this, methodName, time, -1f);
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			Engine.AddInvoke(this, methodName, time, repeatRate);
		}

		public void CancelInvoke()
		{
			Engine.CancelInvoke(this);
		}
	}

	public class Transform : Component
	{
		/// <summary>
		/// Assigning this field keeps the local position, unlike Unity's parent setter, which keeps
		/// the world position.
		/// </summary>
		public Transform parent;
		public Vector3 localPosition = new Vector3(0f, 0f, 0f);
		public Vector3 localScale = new Vector3(1f, 1f, 1f);

		public Vector3 position
		{
			// Only the parents' local positions add up here; Unity also applies parent rotation
			// and scale, and lets position be set.
			get { return parent == null ? localPosition : parent.position + localPosition; }
		}
	}
}
