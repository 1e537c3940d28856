// The host's side for the tests: a fresh engine and game statics per test, frames, clicks and drags.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The base of the test classes; xUnit makes a new instance for each test, so this constructor runs
/// before every test, and the assembly attribute runs tests one at a time because the engine's
/// state is static.
/// </summary>
public abstract class Host
{
	/// <summary>
	/// A snapshot of every static field in the game's assembly that is neither const nor readonly,
	/// taken once when Host is first used; the constructor writes these values back, so each test
	/// starts from them.
	/// </summary>
	static readonly List<KeyValuePair<FieldInfo, object>> statics = typeof(ButtonsTouch).Assembly.GetTypes()
		.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
		.Where(f => !f.IsLiteral && !f.IsInitOnly)
		.Select(f => new KeyValuePair<FieldInfo, object>(f, f.GetValue(null))).ToList();

	protected Host()
	{
		// A Reset without keepPrefs also clears PlayerPrefs, time, input and resources, and it
		// reseeds the random generator with 1.
		Engine.Reset();
		foreach (var s in statics) s.Key.SetValue(null, s.Value);
		// The store answers unpaid and forgets the products asked for earlier.
		AppStore.Paid = false;
		AppStore.Asked.Clear();
	}

	protected static GameObject Add(string name, params Type[] components) { return Scenes.Add(name, components); }
	protected static T Fill<T>(T script) where T : Component { return Scenes.Fill(script); }
	protected static GameObject Find(string name) { return GameObject.Find(name); }

	/// <summary>
	/// Each Frame runs one fixed step and advances time by 0.02 s times timeScale.
	/// </summary>
	protected static void Run(int frames) { for (int i = 0; i < frames; i++) Engine.Frame(); }
	/// <summary>
	/// Seconds are rounded to whole frames of 0.02 s: 2 s is 100 frames and 1.1 s is 55; at a
	/// timeScale other than 1 the game time covered differs.
	/// </summary>
	protected static void RunSeconds(float seconds) { Run((int)System.Math.Round(seconds / 0.02f)); }

	/// <summary>The defaults of a first launch and the texts, as StartUp and Localization write them.</summary>
	protected static void Launched(string language = "English")
	{
		Application.LoadLevel("__LogoSyladex");
		Add("bgPlane", typeof(StartUp));
		// The one frame runs StartUp's Start, which writes the first-launch defaults; Reset(true)
		// then removes the objects but keeps the prefs.
		Run(1);
		Engine.Reset(true);
		Texts(language);
	}

	/// <summary>Only the str* texts, as Localization writes them.</summary>
	protected static void Texts(string language = "English")
	{
		PlayerPrefs.SetString("systemLanguage", language);
		// The message is sent before any frame, so Localization writes its texts without its Start
		// having run; Reset(true) then drops the object and keeps the texts.
		Add("texts", typeof(Localization)).SendMessage("OnChangeSysLang");
		Engine.Reset(true);
	}

	/// <summary>A level's first objects: its name, the top-down camera and bgPlane with the scripts it carries.</summary>
	protected static GameObject Level(string name, params Type[] scripts)
	{
		Engine.SetLevel(name);
		Scenes.Camera();
		GameObject bg = Add("bgPlane", scripts);
		bg.transform.localScale = new Vector3(10, 1, 10);
		// Only script components are filled, and the AudioSource is added after this, so Fill
		// never sees it.
		foreach (Type t in scripts) if (typeof(MonoBehaviour).IsAssignableFrom(t)) Fill(bg.GetComponent(t));
		bg.AddComponent<AudioSource>();
		return bg;
	}

	/// <summary>A level scene: bgPlane with its scripts, the HUD buttons, the camera with CameraMove, placeholders.</summary>
	protected static ButtonsTouch Game(string level)
	{
		GameObject bg = Level(level, typeof(ButtonsTouch), typeof(GameSoundPlay), typeof(HelpLevelOn), typeof(NextLevel));
		Camera.main.gameObject.AddComponent<CameraMove>();
		Scenes.Button("PauseButton", 6, 2);
		Scenes.Button("ReloadButton", 4.5f, 2);
		ButtonsTouch buttons = bg.GetComponent<ButtonsTouch>();
		// Fill gave these two buttons blank prefabs with only a renderer and a text, so they need
		// a collider added here.
		buttons.menuButton.AddComponent<BoxCollider>();
		buttons.helpButton.AddComponent<BoxCollider>();
		new GameObject("HelpButtonImage").transform.parent = buttons.helpButton.transform;
		foreach (string path in new[] { "Tutorial_R_D", "Tutorial_R_U", "LoadingWorldView", "LoadingWorldAnimation", "Empty", "SettingsQuestion", "SettingsQuestionCenter" })
			Engine.Resource(path, Scenes.Blank(path));
		return buttons;
	}

	/// <summary>A rocket prefab as the levels hold it: mesh, collider, fuse with SparcleFire, aim handle and its RocketFire child.</summary>
	protected static GameObject RocketPrefab(string name)
	{
		// As a prefab, the rocket is not in the scene until it is instantiated.
		GameObject rocket = Engine.Prefab(name);
		rocket.tag = "Player";
		rocket.AddComponent<MeshFilter>();
		rocket.AddComponent<MeshRenderer>();
		rocket.AddComponent<BoxCollider>();
		RocketMove move = rocket.AddComponent<RocketMove>();
		move.RocketSparcle = Scenes.Blank("RocketSparcle");
		move.RocketSparcle.AddComponent<AudioSource>();
		Fill(move.RocketSparcle.AddComponent<SparcleFire>());
		move.RocketAim_A = Scenes.Blank("RocketAim_A");
		move.RocketAim_A.AddComponent<BoxCollider>();
		// The aim handle is flattened to 3 by 0.1 by 3.
		move.RocketAim_A.transform.localScale = new Vector3(3, 0.1f, 3);
		move.explosionPNG = Scenes.Blank("explosionPNG");
		move.explosionPNG.AddComponent<BoxCollider>();
		move.RocketLightIskri = Scenes.Blank("RocketLightIskri");
		move.RocketLightIskri.AddComponent<ParticleEmitter>();
		move.RocketLightIskriStar = Scenes.Blank("RocketLightIskriStar");
		move.RocketLightIskriStar.AddComponent<ParticleEmitter>();
		Fill(move);
		// The RocketFire child keeps its emitter off until the rocket sends OnRocketStartMove.
		GameObject fire = new GameObject("RocketFire");
		fire.AddComponent<ParticleEmitter>();
		fire.AddComponent<RocketFireAnimation>();
		fire.transform.parent = rocket.transform;
		Engine.Resource("Empty", Scenes.Blank("Empty"));
		return rocket;
	}

	protected static GameObject Rocket(string name, Vector3 at, float yaw = 0)
	{
		// The rocket is rotated by yaw degrees about the up axis; renaming it drops any (Clone)
		// suffix, so Find with the given name finds it.
		GameObject rocket = (GameObject)UnityEngine.Object.Instantiate(RocketPrefab(name), at, Quaternion.AngleAxis(yaw, Vector3.up));
		rocket.name = name;
		return rocket;
	}

	/// <summary>The world or level chooser of a select scene (ScrollViewWorld), with touchable worlds and levels.</summary>
	protected static ScrollViewWorld Worlds(string level)
	{
		GameObject world = Add(level == "__ChooseWorld" ? "WorldBG1" : "bgLevels", typeof(ScrollViewWorld), typeof(MeshRenderer), typeof(BoxCollider));
		world.transform.localScale = new Vector3(6, 1, 6);
		ScrollViewWorld chooser = Fill(world.GetComponent<ScrollViewWorld>());
		chooser.WorldBG.AddComponent<BoxCollider>().transform.localScale = new Vector3(6, 1, 6);
		chooser.levelClose.AddComponent<BoxCollider>().transform.localScale = new Vector3(2, 1, 2);
		chooser.levelComplete.AddComponent<BoxCollider>().transform.localScale = new Vector3(2, 1, 2);
		// The completed-level tile is tagged loadLevelOn; the closed one is not.
		chooser.levelComplete.tag = "loadLevelOn";
		foreach (string path in new[] { "LoadingWorldView", "LoadingWorldAnimation" }) Engine.Resource(path, Scenes.Blank(path));
		return chooser;
	}

	/// <summary>A drag to the left over the chooser, released and left to snap to the next page.</summary>
	protected static void SwipeLeft()
	{
		Press(Vector3.zero);
		// Six moves of 0.5 units, one frame each, end 3 units to the left; the 60 frames after the
		// release (1.2 s) let the chooser settle.
		for (int i = 1; i <= 6; i++) MoveTo(new Vector3(-i * 0.5f, 0, 0));
		Release();
		Run(60);
	}

	/// <summary>
	/// ScreenPoint maps through Camera.main, so a camera must exist; Engine.Frame clears the down
	/// flag at the end of the frame, so the press is seen in one frame only.
	/// </summary>
	protected static void Press(Vector3 world) { Engine.MouseMove(Engine.ScreenPoint(world).x, Engine.ScreenPoint(world).y); Engine.MouseDown(); Run(1); }
	protected static void MoveTo(Vector3 world, int frames = 1) { Engine.MouseMove(Engine.ScreenPoint(world).x, Engine.ScreenPoint(world).y); Run(frames); }
	protected static void Release() { Engine.MouseUp(); Run(1); }
	/// <summary>
	/// A click takes two frames: one for the press and one for the release.
	/// </summary>
	protected static void Click(Vector3 world) { Press(world); Release(); }
	protected static void Click(string name) { Click(Find(name).transform.position); }

	/// <summary>
	/// Returns null when the object has no TextMesh.
	/// </summary>
	protected static string Text(GameObject go) { TextMesh t = go.GetComponent<TextMesh>(); return t ? t.text : null; }
	protected static IEnumerable<GameObject> All() { return UnityEngine.Object.FindObjectsOfType(typeof(GameObject)).Cast<GameObject>(); }
	protected static List<string> Played(GameObject go) { return Engine.Played(go.GetComponent<AudioSource>()); }
	/// <summary>
	/// On failure, the message lists every exception that was logged.
	/// </summary>
	protected static void NoErrors() { Assert.True(Engine.Errors.Count == 0, string.Join("\n", Engine.Errors)); }
}

/// <summary>Hears the game's messages that a test's object would receive from the scripts.</summary>
public class Listener : MonoBehaviour
{
	/// <summary>
	/// The names of the messages received, in the order they arrived; each handler below takes no
	/// parameters and appends its own name.
	/// </summary>
	public List<string> heard = new List<string>();
	void OnPause() { heard.Add("OnPause"); }
	void OnPauseEnd() { heard.Add("OnPauseEnd"); }
	void OnDamage() { heard.Add("OnDamage"); }
	void OnBomb() { heard.Add("OnBomb"); }
	void OnActive() { heard.Add("OnActive"); }
	void OnAnimInvers() { heard.Add("OnAnimInvers"); }
	void OnSparcleFireEnd() { heard.Add("OnSparcleFireEnd"); }
	void OnOutroBoom() { heard.Add("OnOutroBoom"); }
	void WinViewOn() { heard.Add("WinViewOn"); }
	void LoseViewOn() { heard.Add("LoseViewOn"); }
	void OnChangeSysLangOk() { heard.Add("OnChangeSysLangOk"); }
}
