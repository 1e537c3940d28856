// The start: does the host's part for the game's first scenes on the engine stand-in and runs them.
using System;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		Engine.Reset();
		Engine.SceneBuilder = level => Console.WriteLine("{0,6:F2} s  level {1}", Time.time, level);
		Engine.SceneBuilder += Scenes.Build;
		Application.LoadLevel("__LogoSyladex");
		while (Application.loadedLevelName != "__MainMenu" && Time.time < 30f) Engine.Frame();
		Engine.Frame();
		Engine.Frame();
		Console.WriteLine("The main menu shows:");
		foreach (UnityEngine.Object o in UnityEngine.Object.FindObjectsOfType(typeof(GameObject)))
		{
			TextMesh text = ((GameObject)o).GetComponent<TextMesh>();
			if (text && text.text != "") Console.WriteLine("  " + text.text.Replace("\n", " "));
		}
	}
}
