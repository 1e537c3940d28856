// Stand-in for the Unity engine (stubs/UnityEngine): renderers, colliders, sound, light, camera, text; recorded, not drawn or heard.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum RenderingPath { UsePlayerSettings, VertexLit, Forward, DeferredLighting }
	public enum TextAlignment { Left, Center, Right }

	public class Texture : Object { }
	public class AudioClip : Object { }

	public class Material : Object
	{
		internal Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>(), scales = new Dictionary<string, Vector2>();
		internal Dictionary<string, Color> colors = new Dictionary<string, Color>();
		internal Dictionary<string, Texture> textures = new Dictionary<string, Texture>();

		public Color color { get { Color c; return colors.TryGetValue("_Color", out c) ? c : Color.white; } set { colors["_Color"] = value; } }
		public Texture mainTexture { get { Texture t; textures.TryGetValue("_MainTex", out t); return t; } set { textures["_MainTex"] = value; } }
		public Vector2 mainTextureOffset { get { return GetTextureOffset("_MainTex"); } set { offsets["_MainTex"] = value; } }
		public Vector2 mainTextureScale { get { Vector2 v; return scales.TryGetValue("_MainTex", out v) ? v : new Vector2(1, 1); } set { scales["_MainTex"] = value; } }
		public void SetColor(string propertyName, Color color) { colors[propertyName] = color; }
		public void SetTexture(string propertyName, Texture texture) { textures[propertyName] = texture; }
		public void SetTextureOffset(string propertyName, Vector2 offset) { offsets[propertyName] = offset; }
		public void SetTextureScale(string propertyName, Vector2 scale) { scales[propertyName] = scale; }
		public Vector2 GetTextureOffset(string propertyName) { Vector2 v; offsets.TryGetValue(propertyName, out v); return v; }

		internal Material Copy()
		{
			Material m = new Material();
			m.name = name;
			m.offsets = new Dictionary<string, Vector2>(offsets);
			m.scales = new Dictionary<string, Vector2>(scales);
			m.colors = new Dictionary<string, Color>(colors);
			m.textures = new Dictionary<string, Texture>(textures);
			return m;
		}
	}

	public class Renderer : Component
	{
		Material mat = new Material();
		public bool enabled = true;
		public Material material { get { return mat; } set { mat = value; } }
	}
	public class MeshRenderer : Renderer { }
	public class MeshFilter : Component { }

	public class Collider : Component
	{
		public bool isTrigger;
	}
	public class BoxCollider : Collider
	{
		public Vector3 center = Vector3.zero;
		public Vector3 size = new Vector3(1, 1, 1);
	}
	public class CapsuleCollider : Collider
	{
		public float radius = 0.5f;
	}
	public class MeshCollider : Collider { }
	public class Rigidbody : Component
	{
		public bool isKinematic;
	}

	public class AudioSource : Behaviour
	{
		internal List<AudioClip> played = new List<AudioClip>();
		internal bool playing;
		public AudioClip clip;
		public float volume = 1f;
		/// <summary>
		/// Play only records the clip in played, and no sound is made, whereas Unity plays the clip
		/// aloud.
		/// </summary>
		public void Play() { playing = clip != null; if (clip) played.Add(clip); }
		public void Stop() { playing = false; }
		public void PlayOneShot(AudioClip clip) { if (clip) played.Add(clip); }
	}

	public class Light : Behaviour
	{
		public float intensity = 1f;
		public Color color = Color.white;
	}

	public class Animation : Behaviour
	{
		internal int plays;
		/// <summary>
		/// Always returns true and only counts the call, whereas Unity returns false when there is
		/// no clip to play.
		/// </summary>
		public bool Play() { plays++; return true; }
	}

	public class ParticleEmitter : Component
	{
		internal int bursts;
		public bool emit = true;
		public void Emit() { bursts++; }
	}

	public class TextMesh : Component
	{
		public string text = "";
		public TextAlignment alignment;
	}

	public class Camera : Behaviour
	{
		public float orthographicSize = 5f;
		public RenderingPath renderingPath;

		public static Camera main
		{
			get
			{
				foreach (GameObject go in Engine.Live())
					if (go.tag == "MainCamera" && go.GetComponent<Camera>()) return go.GetComponent<Camera>();
				return null;
			}
		}
		public static Camera mainCamera { get { return main; } }

		/// <summary>
		/// Maps points as an orthographic camera of this size would, with no perspective, whatever
		/// the camera; Unity uses the camera's own projection.
		/// </summary>
		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			float aspect = (float)Screen.width / Screen.height;
			Transform t = transform;
			return t.position + t.right * ((position.x / Screen.width - 0.5f) * 2f * orthographicSize * aspect)
				+ t.up * ((position.y / Screen.height - 0.5f) * 2f * orthographicSize) + t.forward * position.z;
		}
		public Ray ScreenPointToRay(Vector3 position)
		{
			return new Ray(ScreenToWorldPoint(new Vector3(position.x, position.y, 0)), transform.forward);
		}
	}
}
