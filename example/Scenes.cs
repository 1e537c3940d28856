// The host's part for the game's first scenes: the objects that Unity's scene files would hold, built on the
// engine stand-in (stubs/UnityEngine). Scenes are engine assets, so the objects are blank: names, components, places.
using System;
using UnityEngine;

public static class Scenes
{
	public static GameObject Add(string name, params Type[] components)
	{
		GameObject go = new GameObject(name);
		foreach (Type t in components)
			typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(t).Invoke(go, null);
		return go;
	}

	/// <summary>A blank prefab: a renderer and a text; the ones that are touched get a box collider where they are used.</summary>
	public static GameObject Blank(string name)
	{
		GameObject go = Engine.Prefab(name);
		go.AddComponent<MeshRenderer>();
		go.AddComponent<TextMesh>();
		return go;
	}

	/// <summary>What the Inspector would hold: a blank prefab, clip, texture or material for each empty public field.</summary>
	public static T Fill<T>(T script) where T : Component
	{
		foreach (var f in script.GetType().GetFields())
		{
			if (f.IsStatic || f.GetValue(script) != null) continue;
			if (f.FieldType == typeof(GameObject)) f.SetValue(script, Blank(f.Name));
			else if (f.FieldType == typeof(AudioClip)) f.SetValue(script, new AudioClip { name = f.Name });
			else if (f.FieldType == typeof(Texture)) f.SetValue(script, new Texture { name = f.Name });
			else if (f.FieldType == typeof(Material)) f.SetValue(script, new Material { name = f.Name });
		}
		return script;
	}

	public static GameObject Camera()
	{
		GameObject cam = Add("__Main Camera", typeof(Camera));
		cam.tag = "MainCamera";
		cam.transform.position = new Vector3(0, 20, 0);
		cam.transform.eulerAngles = new Vector3(90, 0, 0);
		return cam;
	}

	public static void Build(string level)
	{
		if (level == "__LogoSyladex")
		{
			Camera();
			Add("bgPlane", typeof(StartUp)).transform.localScale = new Vector3(10, 1, 10);
			GameObject music = Add("Music", typeof(GameMusicPlay), typeof(AudioSource));
			music.tag = "GameMusicTag";
			Fill(music.GetComponent<GameMusicPlay>());
		}
		else if (level == "__LogoSelretor")
		{
			Camera();
			Add("bgPlane", typeof(StartUp), typeof(Localization)).transform.localScale = new Vector3(10, 1, 10);
		}
		else if (level == "__LogoGame")
		{
			Camera();
			Add("bgPlane", typeof(StartUp)).transform.localScale = new Vector3(10, 1, 10);
			Add("Loading", typeof(TextMesh));
		}
		else if (level == "__MainMenu")
		{
			Camera();
			GameObject bg = Add("bgPlane", typeof(ButtonsTouch), typeof(GameSoundPlay), typeof(HelpLevelOn), typeof(AudioSource));
			bg.transform.localScale = new Vector3(10, 1, 10);
			Fill(bg.GetComponent<ButtonsTouch>());
			Fill(bg.GetComponent<GameSoundPlay>());
			Fill(bg.GetComponent<HelpLevelOn>());
			Add("bgPlane4"); Add("bgPlane5"); Add("bgPlane6");
			Button("SettingsButton", -6, 3);
			Button("InfoButton", 6, 3);
			Button("PlayButton", 0, -4);
			Button("MoreButton", 0, -6.3f);
		}
	}

	/// <summary>A button of the scene: a box collider above the background, named as the scripts look it up.</summary>
	public static GameObject Button(string name, float x, float z)
	{
		GameObject b = Add(name, typeof(MeshRenderer), typeof(BoxCollider));
		b.transform.position = new Vector3(x, 1, z);
		return b;
	}
}
