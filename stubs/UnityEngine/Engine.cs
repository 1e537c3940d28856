// Stand-in for the Unity engine (stubs/UnityEngine): the host side, doing what Unity's player loop and editor do.
// Scripts never call it; a test or the example builds the scene's objects, feeds input and runs frames through it.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal class Repeat { public MonoBehaviour target; public string method; public float next, rate; }

		internal static List<GameObject> scene = new List<GameObject>();
		internal static List<Object> pendingDestroy = new List<Object>();
		internal static List<Repeat> repeating = new List<Repeat>();
		internal static List<string> log = new List<string>(), loads = new List<string>(), errors = new List<string>();
		static Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

		/// <summary>Builds the objects of a level; called by every level load with the level's name.</summary>
		public static Action<string> SceneBuilder;
		/// <summary>The lines written by Debug.Log and print, and the script exceptions logged as Unity logs them.</summary>
		public static List<string> Log { get { return log; } }
		/// <summary>Every level loaded, in order.</summary>
		public static List<string> Loads { get { return loads; } }
		/// <summary>The exceptions the scripts threw, each logged as Unity logs it and the frame going on.</summary>
		public static List<string> Errors { get { return errors; } }
		public static bool QuitAsked { get { return Application.quitAsked; } }

		public static void Reset(bool keepPrefs = false)
		{
			scene.Clear(); pendingDestroy.Clear(); repeating.Clear(); log.Clear(); loads.Clear(); errors.Clear();
			Resources.assets.Clear();
			if (!keepPrefs) PlayerPrefs.values.Clear();
			Time.now = 0; Time.timeScale = 1f;
			Input.down = Input.up = false; Input.touchList = new Touch[0]; Input.mousePosition = Vector3.zero;
			Application.level = ""; Application.pendingLevel = null; Application.quitAsked = false;
			Application.platform = RuntimePlatform.WindowsPlayer; Application.systemLanguage = SystemLanguage.English;
			Screen.width = 1024; Screen.height = 768;
			Random.rng = new System.Random(1);
			SceneBuilder = null;
		}

		public static void Seed(int seed) { Random.rng = new System.Random(seed); }

		/// <summary>Sets the level's name for the objects the host is about to build, as the first scene of a launch.</summary>
		public static void SetLevel(string name) { Application.level = name; }

		/// <summary>An asset object made by the host: not in the scene until it is instantiated.</summary>
		public static GameObject Prefab(string name)
		{
			GameObject go = new GameObject(name);
			go.inScene = false;
			return go;
		}

		public static void Resource(string path, Object asset) { Resources.assets[path] = asset; }

		public static void MouseMove(float x, float y) { Input.mousePosition = new Vector3(x, y, 0); }
		public static void MouseDown() { Input.down = true; }
		public static void MouseUp() { Input.up = true; }
		public static void Touches(params Touch[] touches) { Input.touchList = touches; }

		/// <summary>The screen point under which a world point lies, for the main camera.</summary>
		public static Vector3 ScreenPoint(Vector3 world)
		{
			Camera cam = Camera.main;
			float aspect = (float)Screen.width / Screen.height;
			Vector3 d = world - cam.transform.position;
			return new Vector3((Vector3.Dot(d, cam.transform.right) / (2f * cam.orthographicSize * aspect) + 0.5f) * Screen.width,
				(Vector3.Dot(d, cam.transform.up) / (2f * cam.orthographicSize) + 0.5f) * Screen.height, 0);
		}

		public static List<string> Played(AudioSource source) { return source.played.ConvertAll(c => c.name); }
		public static bool IsPlaying(AudioSource source) { return source.playing; }
		public static int Bursts(ParticleEmitter emitter) { return emitter.bursts; }
		public static int Plays(Animation animation) { return animation.plays; }

		/// <summary>One frame, with FixedUpdate run fixedSteps times: Unity runs it on its own step, none or several times a frame.</summary>
		public static void Frame(int fixedSteps = 1)
		{
			if (Application.pendingLevel != null) { StartAll(); Application.LoadLevel(Application.pendingLevel); }
			List<MonoBehaviour> all = StartAll();
			// FixedUpdate runs as many times as the caller asks, unlike Unity, which runs it by
			// the time that has passed.
			for (int step = 0; step < fixedSteps && Time.timeScale > 0f; step++)
				foreach (MonoBehaviour b in all) if (b.started && b) Call(b, "FixedUpdate");
			foreach (MonoBehaviour b in all) if (b.started && b) Call(b, "Update");
			foreach (Repeat r in repeating.ToArray())
			{
				if (!r.target) { repeating.Remove(r); continue; }
				if (r.next > Time.time + 1e-4f) continue;
				r.next += r.rate;
				Call(r.target, r.method);
			}
			while (pendingDestroy.Count > 0)
			{
				Object[] now = pendingDestroy.ToArray();
				pendingDestroy.Clear();
				foreach (Object o in now) DestroyNow(o);
			}
			// Time moves a fixed 0.02 s per frame, scaled by timeScale, unlike Unity, which uses
			// the real time of each frame.
			Time.now += 0.02 * Time.timeScale;
			Input.down = Input.up = false;
		}

		/// <summary>Start, once, for the behaviours not yet started (and those their Start makes); the behaviours after it.</summary>
		static List<MonoBehaviour> StartAll()
		{
			List<MonoBehaviour> all = Behaviours();
			// Start chained through behaviours made by other Starts stops after ten passes, while
			// Unity has no such limit.
			for (int pass = 0; pass < 10 && all.Exists(b => !b.started); pass++)
			{
				foreach (MonoBehaviour b in all)
					if (!b.started && b) { b.started = true; Call(b, "Start"); }
				all = Behaviours();
			}
			return all;
		}

		internal static IEnumerable<GameObject> Live()
		{
			foreach (GameObject go in scene.ToArray())
				if (!go.destroyed && go.transform.root.gameObject.inScene) yield return go;
		}

		static List<MonoBehaviour> Behaviours()
		{
			List<MonoBehaviour> all = new List<MonoBehaviour>();
			foreach (GameObject go in Live())
				foreach (Component c in go.components) if (c is MonoBehaviour) all.Add((MonoBehaviour)c);
			return all;
		}

		static void Call(MonoBehaviour b, string name)
		{
			MethodInfo m = FindMethod(b.GetType(), name);
			if (m != null && m.GetParameters().Length == 0) Invoke(m, b, new object[0]);
		}

		internal static MethodInfo FindMethod(Type type, string name)
		{
			string key = type.FullName + ":" + name;
			MethodInfo found;
			if (methods.TryGetValue(key, out found)) return found;
			for (Type t = type; t != null && found == null && t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == name) { found = m; break; }
			methods[key] = found;
			return found;
		}

		internal static void Invoke(MethodInfo m, object target, object[] args)
		{
			try { m.Invoke(m.IsStatic ? null : target, args); }
			catch (TargetInvocationException e)
			{
				string line = e.InnerException.GetType().Name + ": " + e.InnerException.Message + " in " + target.GetType().Name + "." + m.Name
					+ "\n" + e.InnerException.StackTrace;
				errors.Add(line);
				Debug.Log(line);
			}
		}

		internal static void DestroyNow(Object o)
		{
			if (!o) return;
			GameObject go = o as GameObject;
			if (go != null)
			{
				foreach (Transform child in go.transform.children.ToArray()) DestroyNow(child.gameObject);
				foreach (Component c in go.components.ToArray()) DestroyNow(c);
				go.destroyed = true;
				scene.Remove(go);
				if (go.transform.parentT != null) go.transform.parentT.children.Remove(go.transform);
				return;
			}
			Component comp = o as Component;
			if (comp != null)
			{
				MonoBehaviour b = comp as MonoBehaviour;
				if (b != null && !b.destroyCalled)
				{
					b.destroyCalled = true;
					MethodInfo m = FindMethod(b.GetType(), "OnDestroy");
					if (m != null && m.GetParameters().Length == 0) Invoke(m, b, new object[0]);
				}
				comp.destroyed = true;
				if (!(comp is Transform)) comp.gameObject.components.Remove(comp);
				return;
			}
			o.destroyed = true;
		}

		internal static GameObject CloneTree(GameObject source, Transform parent, Dictionary<object, object> map)
		{
			GameObject copy = new GameObject(source.name);
			copy.tag = source.tag;
			copy.layer = source.layer;
			map[source] = copy;
			map[source.transform] = copy.transform;
			Transform st = source.transform, ct = copy.transform;
			ct.parentT = parent;
			if (parent != null) parent.children.Add(ct);
			ct.localPosition = st.localPosition; ct.localRotation = st.localRotation; ct.localScale = st.localScale;
			List<KeyValuePair<Component, Component>> pairs = new List<KeyValuePair<Component, Component>>();
			foreach (Component c in source.components)
			{
				if (c is Transform || !c) continue;
				Component n = (Component)Activator.CreateInstance(c.GetType(), true);
				n.owner = copy;
				copy.components.Add(n);
				map[c] = n;
				pairs.Add(new KeyValuePair<Component, Component>(c, n));
			}
			foreach (Transform child in st.children.ToArray()) CloneTree(child.gameObject, ct, map);
			if (parent == null) CopyFields(map);
			return copy;
		}

		static readonly string[] bookkeeping = { "owner", "destroyed", "started", "destroyCalled", "played", "playing", "plays", "bursts" };

		static void CopyFields(Dictionary<object, object> map)
		{
			foreach (KeyValuePair<object, object> pair in new List<KeyValuePair<object, object>>(map))
			{
				if (!(pair.Key is Component) || pair.Key is Transform) continue;
				// Every instance field is copied, private and unserialized ones too, unlike
				// Unity's Instantiate, which copies only serialized fields.
				for (Type t = pair.Key.GetType(); t != typeof(Object); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						if (Array.IndexOf(bookkeeping, f.Name) >= 0) continue;
						object value = f.GetValue(pair.Key);
						// a renderer's material is its own, as Unity's renderer.material is
						f.SetValue(pair.Value, pair.Key is Renderer && value is Material ? ((Material)value).Copy() : Remap(value, map));
					}
			}
		}

		static object Remap(object value, Dictionary<object, object> map)
		{
			object mapped;
			if (value is Object && map.TryGetValue(value, out mapped)) return mapped;
			// serialized arrays and lists are copied, as Unity's clone copies them
			Array array = value as Array;
			if (array != null)
			{
				Array copy = (Array)array.Clone();
				for (int i = 0; i < copy.Length; i++) copy.SetValue(Remap(copy.GetValue(i), map), i);
				return copy;
			}
			System.Collections.IList list = value as System.Collections.IList;
			if (list != null && value.GetType().IsGenericType)
			{
				System.Collections.IList copy = (System.Collections.IList)Activator.CreateInstance(value.GetType());
				foreach (object item in list) copy.Add(Remap(item, map));
				return copy;
			}
			return value;
		}
	}
}
