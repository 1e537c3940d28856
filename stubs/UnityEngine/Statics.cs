// Stand-in for the Unity engine (stubs/UnityEngine): application, level loads, prefs, time, input, resources, physics, screen, log.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum RuntimePlatform { OSXEditor, OSXPlayer, WindowsPlayer, WindowsEditor, IPhonePlayer, Android }
	public enum SystemLanguage { English, Russian, Czech, Polish, Spanish, German, Italian, French, Japanese, Chinese, Unknown }
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public class AsyncOperation { }

	public static class Application
	{
		internal static string level = "";
		internal static string pendingLevel;
		internal static bool quitAsked;
		public static RuntimePlatform platform = RuntimePlatform.WindowsPlayer;
		public static SystemLanguage systemLanguage = SystemLanguage.English;
		public static string loadedLevelName { get { return level; } }
		public static bool isLoadingLevel { get { return pendingLevel != null; } }
		public static void Quit() { quitAsked = true; }

		/// <summary>
		/// Tears down the scene and builds the new one inside this call, so loadedLevelName changes
		/// at once, whereas Unity finishes the load in a later frame.
		/// </summary>
		public static void LoadLevel(string name)
		{
			pendingLevel = null;
			foreach (GameObject go in Engine.Live())
				if (!go.transform.root.gameObject.keep) Engine.DestroyNow(go);
			level = name;
			Engine.loads.Add(name);
			if (Engine.SceneBuilder != null) Engine.SceneBuilder(name);
		}
		public static AsyncOperation LoadLevelAsync(string name)
		{
			pendingLevel = name;
			return new AsyncOperation();
		}
	}

	public static class PlayerPrefs
	{
		internal static Dictionary<string, object> values = new Dictionary<string, object>();
		static T Get<T>(string key, T fallback) { object v; return values.TryGetValue(key, out v) && v is T ? (T)v : fallback; }
		public static string GetString(string key) { return Get(key, ""); }
		public static int GetInt(string key) { return Get(key, 0); }
		public static float GetFloat(string key) { return Get(key, 0f); }
		public static void SetString(string key, string value) { values[key] = value; }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static void SetFloat(string key, float value) { values[key] = value; }
		/// <summary>
		/// Does nothing: values live only in memory for this run, whereas Unity writes them to
		/// disk.
		/// </summary>
		public static void Save() { }
		public static void DeleteAll() { values.Clear(); }
	}

	public static class Time
	{
		internal static double now;
		public static float timeScale = 1f;
		public static float time { get { return (float)now; } }
		/// <summary>
		/// A fixed 0.02 s per frame, scaled by timeScale, not the measured frame time that Unity
		/// gives.
		/// </summary>
		public static float deltaTime { get { return 0.02f * timeScale; } }
	}

	public struct Touch
	{
		public int fingerId;
		public TouchPhase phase;
		public Vector2 position;
	}

	public static class Input
	{
		internal static Touch[] touchList = new Touch[0];
		internal static bool down, up;
		public static Vector3 mousePosition;
		public static bool multiTouchEnabled;
		public static Touch[] touches { get { return (Touch[])touchList.Clone(); } }
		public static int touchCount { get { return touchList.Length; } }
		public static bool GetMouseButtonDown(int button) { return button == 0 && down; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && up; }
	}

	public static class Resources
	{
		internal static Dictionary<string, Object> assets = new Dictionary<string, Object>();
		public static Object Load(string path) { Object o; assets.TryGetValue(path, out o); return o; }
		public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation(); }
	}

	public static class Screen
	{
		public static int width = 1024, height = 768;
		public static bool showCursor = true;
	}

	public static class Debug
	{
		public static void Log(object message) { Engine.log.Add(message == null ? "Null" : message.ToString()); Console.WriteLine(message); }
	}

	public static class Physics
	{
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance)
		{
			hitInfo = new RaycastHit();
			float best = float.MaxValue;
			foreach (GameObject go in Engine.Live())
			{
				if (go.layer == 2) continue;
				foreach (Component c in go.components)
				{
					Collider col = c as Collider;
					if (col == null || !col) continue;
					BoxCollider box = col as BoxCollider;
					// Any collider that is not a box, capsule and mesh ones included, is tested as
					// a unit box, whereas Unity uses its true shape.
					Vector3 center = box != null ? box.center : Vector3.zero, size = box != null ? box.size : new Vector3(1, 1, 1);
					Transform t = go.transform;
					Vector3 o = t.InverseTransformPoint(ray.origin) - center, d = t.InverseTransformVector(ray.direction);
					float enter, exit;
					int axis;
					if (!Slab(o, d, size * 0.5f, out enter, out exit, out axis) || enter <= 0f || exit < enter) continue;
					Vector3 point = t.TransformPoint(o + d * enter + center);
					float dist = Vector3.Distance(ray.origin, point);
					if (dist > distance || dist >= best) continue;
					best = dist;
					Vector3 n = Vector3.zero;
					float sign = (axis == 0 ? d.x : axis == 1 ? d.y : d.z) > 0 ? -1f : 1f;
					if (axis == 0) n.x = sign; else if (axis == 1) n.y = sign; else n.z = sign;
					hitInfo.collider = col;
					hitInfo.point = point;
					hitInfo.normal = t.rotation.Rotate(n).normalized;
				}
			}
			return hitInfo.collider != null;
		}

		static bool Slab(Vector3 o, Vector3 d, Vector3 half, out float enter, out float exit, out int axis)
		{
			enter = float.MinValue; exit = float.MaxValue; axis = 0;
			float[] os = { o.x, o.y, o.z }, ds = { d.x, d.y, d.z }, hs = { Math.Abs(half.x), Math.Abs(half.y), Math.Abs(half.z) };
			for (int i = 0; i < 3; i++)
			{
				if (Math.Abs(ds[i]) < 1e-9f)
				{
					if (os[i] < -hs[i] || os[i] > hs[i]) return false;
					continue;
				}
				float a = (-hs[i] - os[i]) / ds[i], b = (hs[i] - os[i]) / ds[i];
				if (a > b) { float s = a; a = b; b = s; }
				if (a > enter) { enter = a; axis = i; }
				if (b < exit) exit = b;
			}
			return true;
		}
	}
}
