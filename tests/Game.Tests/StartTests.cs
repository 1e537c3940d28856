/*
 * Drives startup through the real scene builder: a first launch writes default progress and
 * settings into PlayerPrefs, the logo scenes follow one another on a timer until the main menu,
 * and localization writes the strings of the system language. SceneBuilder is the hook, and the
 * first test chains a recorder in front of Scenes.Build to log when each level is built.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class StartTests : Host
{
	[Fact]
	public void S1_FirstLaunchWritesDefaultsAndTheLogosLoadInTurn()
	{
		System.Collections.Generic.List<string> seen = new System.Collections.Generic.List<string>();
		Engine.SceneBuilder = level => seen.Add(level + "@" + Time.time.ToString("F1"));
		Engine.SceneBuilder += Scenes.Build;
		Application.LoadLevel("__LogoSyladex");
		Run(1);
		Assert.Equal(2, PlayerPrefs.GetInt("__world3-level1"));
		Assert.Equal(0, PlayerPrefs.GetInt("__world3-level2"));
		Assert.Equal(1, PlayerPrefs.GetInt("worldOpen1"));
		Assert.Equal(200, PlayerPrefs.GetInt("worldOpenStars3"));
		Assert.Equal("On", PlayerPrefs.GetString("music"));
		Assert.Equal(1024f / 768f, PlayerPrefs.GetFloat("DeviceResolutionRatio"), 4);
		Assert.Equal(new Vector3(40f / 3f, 1, 10), Find("bgPlane").transform.localScale);
		while (Application.loadedLevelName != "__MainMenu" && Time.time < 20f) Engine.Frame();
		// The loop stops at 20 seconds, so a chain that never reaches the menu fails here instead
		// of looping forever.
		Assert.Equal(new[] { "__LogoSyladex@0.0", "__LogoSelretor@1.5", "__LogoGame@3.1", "__MainMenu@6.1" }, seen);
		NoErrors();

		// A value set before launching again must still be 4 afterwards, so the defaults do not
		// overwrite existing progress.
		PlayerPrefs.SetInt("__world1-level2", 4);
		Engine.Reset(true);
		Application.LoadLevel("__LogoSyladex");
		Scenes.Build("__LogoSyladex");
		Run(1);
		Assert.Equal(4, PlayerPrefs.GetInt("__world1-level2"));
	}

	[Fact]
	public void S2_LocalizationWritesTheTextsOfTheLanguageOnlyInItsScene()
	{
		Engine.SceneBuilder = Scenes.Build;
		Application.LoadLevel("__LogoSyladex");
		Run(1);
		PlayerPrefs.SetString("systemLanguage", "Russian");
		// After 80 Run steps the chain has moved on to __LogoSelretor and the Russian strings are
		// stored.
		Run(80);
		Assert.Equal("__LogoSelretor", Application.loadedLevelName);
		Assert.StartsWith("Отпусти", PlayerPrefs.GetString("strTutorial01"));

		// An unrecognised language changes nothing at plain start; only OnChangeSysLang rewrites
		// the texts, here to English "PLAY", and answers with OnChangeSysLangOk.
		PlayerPrefs.SetString("systemLanguage", "Klingon");
		Engine.SetLevel("__MainMenu");
		GameObject texts = Add("texts", typeof(Localization), typeof(Listener));
		Run(1);
		Assert.StartsWith("Отпусти", PlayerPrefs.GetString("strTutorial01"));
		texts.SendMessage("OnChangeSysLang");
		Assert.Equal("PLAY", PlayerPrefs.GetString("strPlayGame"));
		Assert.Equal(new[] { "OnChangeSysLangOk" }, texts.GetComponent<Listener>().heard);
	}
}
