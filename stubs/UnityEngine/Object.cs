// Stand-in for the Unity engine's object model (UnityEngine): objects, game objects, components,
// behaviours and transforms. Engine.cs runs their lifecycle frame by frame for Host.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		[NonSerialized] internal bool destroyed;
		[NonSerialized] internal bool dying;
		[NonSerialized] string objectName = "";

		public string name
		{
			get { Component c = this as Component; return c != null ? c.gameObject.name : objectName; }
			set { Component c = this as Component; if (c != null) c.gameObject.name = value; else objectName = value; }
		}

		/// <summary>
		/// Removes a component or a whole game object at the end of the frame, or after t seconds.
		/// </summary>
		public static void Destroy(Object obj, float t = 0f)
		{
			if (obj == null)
				return;
			Engine.ScheduleDestroy(obj, t);
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			// Only a GameObject original works here, and a component passed in fails the cast.
			// Unity instead clones the component's object and returns the copied component.
			GameObject copy = Engine.Clone((GameObject)original, null);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		static bool IsNull(Object o) { return (object)o == null || o.destroyed; }

		public static bool operator ==(Object a, Object b)
		{
			if (IsNull(a) || IsNull(b))
				return IsNull(a) && IsNull(b);
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }

		public static implicit operator bool(Object o) { return !IsNull(o); }

		public override bool Equals(object o) { return this == (o as Object); }

		public override int GetHashCode() { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this); }

		public override string ToString() { return name + " (" + GetType().Name + ")"; }
	}

	public sealed class GameObject : Object
	{
		[NonSerialized] internal List<Component> components = new List<Component>();
		[NonSerialized] internal int order;
		[NonSerialized] internal bool active = true;
		[NonSerialized] Transform t;

		public string tag = "Untagged";

		public GameObject() : this("New Game Object") { }

		public GameObject(string name)
		{
			this.name = name;
			t = new Transform();
			Attach(t);
			Engine.Register(this);
		}

		public Transform transform { get { return t; } }

		public GameObject gameObject { get { return this; } }

		public bool activeSelf { get { return active; } }

		public bool activeInHierarchy { get { return active && (t.parent == null || t.parent.gameObject.activeInHierarchy); } }

		public void SetActive(bool value)
		{
			if (active == value)
				return;
			active = value;
			// Only Awake reaches behaviours that wake. Unlike Unity, OnEnable and OnDisable are
			// never sent, neither here nor when Behaviour.enabled changes, since that is a plain
			// field.
			if (activeInHierarchy)
				Engine.Awaken(this);
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component AddComponent(Type type)
		{
			foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (GetComponent(r.requiredComponent) == null)
					AddComponent(r.requiredComponent);
			Component c = (Component)Activator.CreateInstance(type, true);
			Attach(c);
			MonoBehaviour b = c as MonoBehaviour;
			if (b != null && activeInHierarchy)
				Engine.Awake(b);
			return c;
		}

		internal void Attach(Component c)
		{
			c.go = this;
			components.Add(c);
		}

		public T GetComponent<T>()
		{
			foreach (Component c in components)
				if (!c.destroyed && c is T)
					return (T)(object)c;
			return default(T);
		}

		public Component GetComponent(Type type)
		{
			foreach (Component c in components)
				if (!c.destroyed && type.IsInstanceOfType(c))
					return c;
			return null;
		}

		/// <summary>
		/// Finds an active game object by name.
		/// </summary>
		public static GameObject Find(string name) { return Engine.Find(name); }

		/// <summary>
		/// Calls the method, private too, on every MonoBehaviour of this object.
		/// </summary>
		public void SendMessage(string methodName, object value = null)
		{
			// Unity reports a missing receiver as an error by default, whereas this stub only
			// writes a log line.
			if (!Engine.Send(this, methodName, value))
				Debug.Log("SendMessage " + methodName + " has no receiver!");
		}
	}

	public class Component : Object
	{
		[NonSerialized] internal GameObject go;

		public GameObject gameObject { get { return go; } }
		public Transform transform { get { return go.transform; } }
		public string tag { get { return go.tag; } set { go.tag = value; } }

		public T GetComponent<T>() { return go.GetComponent<T>(); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		[NonSerialized] internal bool awoken, started;

		public Coroutine StartCoroutine(IEnumerator routine) { return Engine.StartCoroutine(this, routine); }

		public void Invoke(string methodName, float time) { Engine.Invoke(this, methodName, time); }
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		public Type requiredComponent;

		public RequireComponent(Type requiredComponent) { this.requiredComponent = requiredComponent; }
	}

	/// <summary>
	/// 2D transform: world = parent's world + parent's z-rotation of (parent's scale times local).
	/// </summary>
	public class Transform : Component
	{
		[NonSerialized] Transform parentTransform;
		[NonSerialized] internal List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Vector3 localScale = Vector3.one;
		public Quaternion localRotation = Quaternion.identity;

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 p = position;
				float rz = rotation.eulerAngles.z;
				Vector3 s = lossyScale;
				if (parentTransform != null)
					parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null)
					value.children.Add(this);
				position = p;
				// Only the z angle survives reparenting, and x and y rotation are dropped. Unity
				// keeps the full world rotation.
				rotation = Quaternion.Euler(0, 0, rz);
				Vector3 ps = value == null ? Vector3.one : value.lossyScale;
				localScale = new Vector3(Div(s.x, ps.x), Div(s.y, ps.y), Div(s.z, ps.z));
			}
		}

		public Vector3 lossyScale { get { return parentTransform == null ? localScale : Vector3.Scale(parentTransform.lossyScale, localScale); } }

		public Vector3 position
		{
			get { return parentTransform == null ? localPosition : parentTransform.TransformPoint(localPosition); }
			set { localPosition = parentTransform == null ? value : parentTransform.InverseTransformPoint(value); }
		}

		public Quaternion rotation
		{
			get
			{
				if (parentTransform == null)
					return localRotation;
				return Quaternion.Euler(0, 0, parentTransform.rotation.eulerAngles.z + localRotation.eulerAngles.z);
			}
			set
			{
				float pz = parentTransform == null ? 0 : parentTransform.rotation.eulerAngles.z;
				Vector3 e = value.eulerAngles;
				localRotation = Quaternion.Euler(e.x, e.y, e.z - pz);
			}
		}

		public int childCount { get { return children.Count; } }

		public Transform GetChild(int index) { return children[index]; }

		public void Rotate(Vector3 eulers) { Rotate(eulers.x, eulers.y, eulers.z); }

		public void Rotate(float x, float y, float z)
		{
			Vector3 e = localRotation.eulerAngles;
			localRotation = Quaternion.Euler(e.x + x, e.y + y, e.z + z);
		}

		public Vector3 TransformPoint(Vector3 local)
		{
			Vector3 s = Vector3.Scale(lossyScale, local);
			double a = rotation.eulerAngles.z * Math.PI / 180.0;
			float c = (float)Math.Cos(a), n = (float)Math.Sin(a);
			return position + new Vector3(s.x * c - s.y * n, s.x * n + s.y * c, s.z);
		}

		public Vector3 InverseTransformPoint(Vector3 world)
		{
			Vector3 d = world - position;
			double a = -rotation.eulerAngles.z * Math.PI / 180.0;
			float c = (float)Math.Cos(a), n = (float)Math.Sin(a);
			Vector3 s = lossyScale;
			return new Vector3(Div(d.x * c - d.y * n, s.x), Div(d.x * n + d.y * c, s.y), Div(d.z, s.z));
		}

		static float Div(float a, float b) { return b == 0 ? 0 : a / b; }
	}

	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal bool done;
	}
}
