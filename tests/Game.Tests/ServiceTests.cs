/*
 * Exercises the music, sound, level-loader, fade, menu background and spinner components by adding
 * them to named objects on the Host fixture, stepping with Run and asserting on what Engine and
 * PlayerPrefs recorded. Scene names passed to Application.LoadLevel or Engine.SetLevel choose what
 * each component does, so every test sets its scene before or between Run steps.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ServiceTests : Host
{
	[Fact]
	public void S3_MusicPlaysTheTrackOfTheSceneOnceAndStopsWhenOff()
	{
		Launched();
		Application.LoadLevel("__MainMenu");
		// Only this first music object is filled by Fill; the one added later is not.
		GameObject music = Add("Music", typeof(GameMusicPlay), typeof(AudioSource));
		Fill(music.GetComponent<GameMusicPlay>());
		Run(2);
		Assert.Equal(new[] { "mainMenuMusic" }, Played(music));
		Application.LoadLevel("__ChooseWorld");
		Run(2);
		// Loading __ChooseWorld leaves the played list unchanged, so that scene does not restart
		// the menu track.
		Assert.Equal(new[] { "mainMenuMusic" }, Played(music));
		// This second music object, added before the level load, tests false afterwards while the
		// first goes on to the clock tower track, so only the first music object survives the
		// load.
		GameObject second = Add("Music", typeof(GameMusicPlay), typeof(AudioSource));
		Application.LoadLevel("__world2-level4");
		Run(2);
		Assert.False(second);
		Assert.Equal(new[] { "mainMenuMusic", "clockTowerMusic" }, Played(music));
		Assert.True(Engine.IsPlaying(music.GetComponent<AudioSource>()));
		// Setting the "music" preference to "Off" is enough, after one Run, to stop the
		// AudioSource that was playing.
		PlayerPrefs.SetString("music", "Off");
		Run(1);
		Assert.False(Engine.IsPlaying(music.GetComponent<AudioSource>()));
		NoErrors();
	}

	[Fact]
	public void S4_SoundsPlayTheirClipOnlyWhenSoundIsOn()
	{
		Launched();
		GameObject bg = Level("__world1-level1", typeof(GameSoundPlay));
		bg.SendMessage("PlaySoundOneShot", "levelWin");
		Assert.Equal(new[] { "levelWin" }, Played(bg));
		bg.SendMessage("PlaySoundOneShot", "rocketFlying");
		// rocketFlying adds two entries: the clip itself, then one whose name starts with
		// "woohoo".
		Assert.Equal(3, Played(bg).Count);
		Assert.Equal("rocketFlying", Played(bg)[1]);
		Assert.StartsWith("woohoo", Played(bg)[2]);
		// With "sound" Off, starActive adds nothing and the count stays at 3.
		PlayerPrefs.SetString("sound", "Off");
		bg.SendMessage("PlaySoundOneShot", "starActive");
		Assert.Equal(3, Played(bg).Count);
	}

	[Fact]
	public void S5_ClearLoadLevelLoadsTheNamedLevelOnce()
	{
		PlayerPrefs.SetString("LoadLevelName", "__world1-level3");
		Add("loader", typeof(ClearLoadLevel));
		Run(2);
		Assert.Equal("__world1-level3", Application.loadedLevelName);
		Assert.Equal("None", PlayerPrefs.GetString("LoadLevelName"));
		// This second loader sees LoadLevelName already set to "None", so Engine.Loads still holds
		// one load.
		Add("loader", typeof(ClearLoadLevel));
		Run(2);
		Assert.Equal(new[] { "__world1-level3" }, Engine.Loads);
	}

	[Fact]
	public void S7_TestLoadFadesOutAndDestroysItself()
	{
		GameObject fade = Add("fade", typeof(MeshRenderer), typeof(TestLoad));
		Run(3);
		// Alpha is 0.9 after three Run steps; OnChangeOpac then takes it to 0.2 in one step, and
		// five more steps end with the object destroyed.
		Assert.Equal(0.9f, fade.renderer.material.color.a, 3);
		fade.SendMessage("OnChangeOpac");
		Run(1);
		Assert.Equal(0.2f, fade.renderer.material.color.a, 3);
		Run(5);
		Assert.False(fade);
	}

	[Fact]
	public void M7_MenuBackgroundsGetTheirTextureForTheScreen()
	{
		Engine.Resource("Title_bg", new Texture { name = "Title_bg" });
		Engine.Resource("Title_bg-small", new Texture { name = "Title_bg-small" });
		Engine.Resource("World_clock", new Texture { name = "World_clock" });
		Engine.SetLevel("__MainMenu");
		GameObject bg = Add("bgPlane", typeof(MeshRenderer), typeof(SetTexture));
		Run(1);
		Assert.Equal("Title_bg", bg.renderer.material.mainTexture.name);
		Engine.SetLevel("__ChooseLevel2");
		GameObject clock = Add("bgPlane3", typeof(MeshRenderer), typeof(SetTexture));
		Run(1);
		Assert.Equal("World_clock", clock.renderer.material.mainTexture.name);
		// Narrowing Screen.width to 480 makes the same main-menu plane choose the "-small"
		// texture.
		Screen.width = 480;
		Engine.SetLevel("__MainMenu");
		bg = Add("bgPlane", typeof(MeshRenderer), typeof(SetTexture));
		Run(1);
		Assert.Equal("Title_bg-small", bg.renderer.material.mainTexture.name);
	}

	[Fact]
	public void C7_SpinnerStepsThroughItsSpriteSheet()
	{
		GameObject spinner = Add("Wait", typeof(MeshRenderer), typeof(WaitAnimation));
		Run(1);
		// Offset after 1 step is (0.2, 0.5), after 6 steps (0.2, 0), after 10 steps (0, 0.5).
		Assert.Equal(new Vector3(0.2f, 0.5f, 0), spinner.renderer.material.GetTextureOffset("_MainTex"));
		Run(5);
		Assert.Equal(new Vector3(0.2f, 0, 0), spinner.renderer.material.GetTextureOffset("_MainTex"));
		Run(4);
		Assert.Equal(new Vector3(0, 0.5f, 0), spinner.renderer.material.GetTextureOffset("_MainTex"));
	}
}
