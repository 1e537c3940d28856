// Stand-in for the Unity engine (stubs/UnityEngine): objects, game objects, components, messages, Instantiate and Destroy.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }
	public enum PrimitiveType { Sphere, Capsule, Cylinder, Cube, Plane, Quad }

	public class Object
	{
		internal bool destroyed;
		string objectName = "";
		public virtual string name { get { return objectName; } set { objectName = value; } }

		static bool Dead(Object o) { return ReferenceEquals(o, null) || o.destroyed; }
		public static bool operator ==(Object a, Object b)
		{
			if (Dead(a) || Dead(b)) return Dead(a) && Dead(b);
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return !Dead(o); }
		public override bool Equals(object o) { return o is Object && this == (Object)o; }
		public override int GetHashCode() { return base.GetHashCode(); }
		public override string ToString() { return name; }

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = original as GameObject;
			if (source == null && original is Component) source = ((Component)original).gameObject;
			// An object that is neither a game object nor a component comes back as the same
			// instance, uncopied, whereas Unity clones it.
			if (source == null) return original;
			Dictionary<object, object> map = new Dictionary<object, object>();
			GameObject copy = Engine.CloneTree(source, null, map);
			copy.name = source.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return original is Component ? (Object)map[original] : copy;
		}

		public static void Destroy(Object obj) { if (obj) Engine.pendingDestroy.Add(obj); }
		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target is Component ? ((Component)target).gameObject : target as GameObject;
			if (go) go.transform.root.gameObject.keep = true;
		}
		public static Object[] FindObjectsOfType(Type type)
		{
			List<Object> found = new List<Object>();
			foreach (GameObject go in Engine.Live())
			{
				if (type.IsInstanceOfType(go)) found.Add(go);
				else foreach (Component c in go.components) if (type.IsInstanceOfType(c) && c) found.Add(c);
			}
			return found.ToArray();
		}
	}

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		internal bool inScene, keep;
		Transform t;
		public string tag = "Untagged";
		public int layer;

		public GameObject() : this("New Game Object") { }
		public GameObject(string name)
		{
			this.name = name;
			t = new Transform();
			t.owner = this;
			components.Add(t);
			inScene = true;
			Engine.scene.Add(this);
		}

		public Transform transform { get { return t; } }
		public GameObject gameObject { get { return this; } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Light light { get { return GetComponent<Light>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public ParticleEmitter particleEmitter { get { return GetComponent<ParticleEmitter>(); } }

		public T AddComponent<T>() where T : Component
		{
			T c = (T)Activator.CreateInstance(typeof(T), true);
			c.owner = this;
			components.Add(c);
			if (c is MonoBehaviour) Serialized(c);
			return c;
		}

		// as Unity's serializer leaves them: public strings "" and public arrays empty, never null
		static void Serialized(Component c)
		{
			foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
			{
				if (f.GetValue(c) != null) continue;
				if (f.FieldType == typeof(string)) f.SetValue(c, "");
				else if (f.FieldType.IsArray) f.SetValue(c, Array.CreateInstance(f.FieldType.GetElementType(), 0));
			}
		}
		public T GetComponent<T>() where T : Component { return GetComponent(typeof(T)) as T; }
		public Component GetComponent(Type type)
		{
			foreach (Component c in components) if (type.IsInstanceOfType(c) && c) return c;
			return null;
		}
		public Component GetComponent(string type)
		{
			foreach (Component c in components) if (c.GetType().Name == type && c) return c;
			return null;
		}
		public bool CompareTag(string tag) { return this.tag == tag; }

		public static GameObject Find(string name)
		{
			foreach (GameObject go in Engine.Live()) if (go.name == name) return go;
			return null;
		}
		/// <summary>
		/// A tag that is not defined gives an empty array in this stub, unlike Unity, which throws.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			List<GameObject> found = new List<GameObject>();
			foreach (GameObject go in Engine.Live()) if (go.tag == tag) found.Add(go);
			return found.ToArray();
		}
		/// <summary>
		/// Every primitive gets a box collider here, whereas Unity gives spheres a sphere collider,
		/// capsules and cylinders a capsule collider, and planes and quads a mesh collider.
		/// </summary>
		public static GameObject CreatePrimitive(PrimitiveType type)
		{
			GameObject go = new GameObject(type.ToString());
			go.AddComponent<MeshFilter>();
			go.AddComponent<MeshRenderer>();
			go.AddComponent<BoxCollider>();
			return go;
		}

		public void SendMessage(string methodName) { Send(methodName, null, false, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string methodName, object value) { Send(methodName, value, true, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string methodName, SendMessageOptions options) { Send(methodName, null, false, options); }

		internal void Send(string methodName, object value, bool hasValue, SendMessageOptions options)
		{
			bool received = false;
			foreach (Component c in components.ToArray())
			{
				if (!(c is MonoBehaviour) || c.destroyed) continue;
				MethodInfo m = Engine.FindMethod(c.GetType(), methodName);
				if (m == null) continue;
				received = true;
				ParameterInfo[] ps = m.GetParameters();
				object[] args = new object[ps.Length];
				if (ps.Length > 0) args[0] = hasValue ? value : (ps[0].ParameterType.IsValueType ? Activator.CreateInstance(ps[0].ParameterType) : null);
				if (methodName == "OnDestroy")
				{
					if (((MonoBehaviour)c).destroyCalled) continue;
					((MonoBehaviour)c).destroyCalled = true;
				}
				Engine.Invoke(m, c, args);
			}
			if (!received && options == SendMessageOptions.RequireReceiver)
				Debug.Log("SendMessage " + methodName + " has no receiver on " + name);
		}
	}

	public class Component : Object
	{
		internal GameObject owner;
		public GameObject gameObject { get { return owner; } }
		public Transform transform { get { return owner.transform; } }
		public override string name { get { return owner.name; } set { owner.name = value; } }
		public string tag { get { return owner.tag; } set { owner.tag = value; } }
		public Renderer renderer { get { return owner.renderer; } }
		public AudioSource audio { get { return owner.audio; } }
		public Light light { get { return owner.light; } }
		public ParticleEmitter particleEmitter { get { return owner.particleEmitter; } }
		public T GetComponent<T>() where T : Component { return owner.GetComponent<T>(); }
		public Component GetComponent(string type) { return owner.GetComponent(type); }
		public bool CompareTag(string tag) { return owner.tag == tag; }
		public void SendMessage(string methodName) { owner.SendMessage(methodName); }
		public void SendMessage(string methodName, object value) { owner.SendMessage(methodName, value); }
	}

	public class Behaviour : Component { }

	public class MonoBehaviour : Behaviour
	{
		internal bool started, destroyCalled;
		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			Engine.repeating.Add(new Engine.Repeat { target = this, method = methodName, next = Time.time + time, rate = repeatRate });
		}
		public static void print(object message) { Debug.Log(message); }
	}

	public class Transform : Component
	{
		internal Transform parentT;
		internal List<Transform> children = new List<Transform>();
		Vector3 localPos = Vector3.zero, localScl = new Vector3(1, 1, 1);
		Quaternion localRot = Quaternion.identity;

		public Vector3 localPosition { get { return localPos; } set { localPos = value; } }
		public Vector3 localScale { get { return localScl; } set { localScl = value; } }
		public Quaternion localRotation { get { return localRot; } set { localRot = value.Normalised(); } }
		public Vector3 localEulerAngles { get { return localRot.ToEuler(); } set { localRot = Quaternion.Euler(value); } }

		public Vector3 position
		{
			get { return parentT == null ? localPos : parentT.TransformPoint(localPos); }
			set { localPos = parentT == null ? value : parentT.InverseTransformPoint(value); }
		}
		public Quaternion rotation
		{
			get { return parentT == null ? localRot : parentT.rotation * localRot; }
			set { localRot = parentT == null ? value.Normalised() : (parentT.rotation.Inverse() * value.Normalised()).Normalised(); }
		}
		public Vector3 eulerAngles { get { return rotation.ToEuler(); } set { rotation = Quaternion.Euler(value); } }
		internal Vector3 lossyScale { get { return parentT == null ? localScl : Vector3.Scale(parentT.lossyScale, localScl); } }

		public Transform parent
		{
			get { return parentT; }
			set
			{
				Vector3 p = position, s = lossyScale;
				Quaternion r = rotation;
				if (parentT != null) parentT.children.Remove(this);
				parentT = value;
				if (value != null) value.children.Add(this);
				position = p;
				rotation = r;
				localScl = value == null ? s : Vector3.Divide(s, value.lossyScale);
			}
		}
		internal Transform root { get { return parentT == null ? this : parentT.root; } }

		public Vector3 forward { get { return rotation.Rotate(new Vector3(0, 0, 1)); } }
		internal Vector3 right { get { return rotation.Rotate(new Vector3(1, 0, 0)); } }
		internal Vector3 up { get { return rotation.Rotate(new Vector3(0, 1, 0)); } }

		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			localRot = (localRot * Quaternion.Euler(new Vector3(xAngle, yAngle, zAngle))).Normalised();
		}

		/// <summary>
		/// Only direct children are matched, by plain name, so a path such as a/b is not followed
		/// as it is in Unity.
		/// </summary>
		public Transform FindChild(string name)
		{
			foreach (Transform c in children) if (c && c.gameObject && c.name == name) return c;
			return null;
		}

		internal Vector3 TransformPoint(Vector3 v)
		{
			Vector3 p = localPos + localRot.Rotate(Vector3.Scale(localScl, v));
			return parentT == null ? p : parentT.TransformPoint(p);
		}
		internal Vector3 InverseTransformPoint(Vector3 w)
		{
			Vector3 p = parentT == null ? w : parentT.InverseTransformPoint(w);
			return Vector3.Divide(localRot.Inverse().Rotate(p - localPos), localScl);
		}
		internal Vector3 InverseTransformVector(Vector3 w)
		{
			Vector3 p = parentT == null ? w : parentT.InverseTransformVector(w);
			return Vector3.Divide(localRot.Inverse().Rotate(p), localScl);
		}

	}
}
