/*
 * Drives level scenes through the Host helpers and checks the HUD layout, the timer, pause,
 * reload, the win and lose windows, help, the tutorial and the world backgrounds against fixed
 * numbers. Each test builds a level with Game, or a blank level with Engine.SetLevel. It then
 * moves time on in frames with Run or in simulated seconds with RunSeconds. Finally it reads scene
 * objects, PlayerPrefs and the names of played sounds. Gameplay events are stood in for by setting
 * static state directly, such as RocketMove.firstLaunchOn and BonusOn.bonusNum, or by sending the
 * level's messages with SendMessage. Some tests call Engine.Reset before building a second level
 * in the same method.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests : Host
{
	[Fact]
	public void L1_HudIsPlacedForTheScreenWithLabelAndTimer()
	{
		Texts();
		ButtonsTouch hud = Game("__world1-level3");
		Run(1);
		// The plane scale and the x of each button are compared to four decimals; a change to the
		// screen the Host sets up moves all of them.
		Assert.Equal(16f, Find("bgPlane").transform.localScale.x, 4);
		Assert.Equal(10f, Find("bgPlane").transform.localScale.z, 4);
		Assert.Equal(6.5f, Find("PauseButton").transform.position.x, 4);
		Assert.Equal(4.95f, Find("ReloadButton").transform.position.x, 4);
		Assert.Equal("Level 3", Text(hud.levelString));
		Assert.Equal("00:00", Text(hud.levelTime));
		// Three empty star slots are expected in the HUD of a level that has no stars stored.
		Assert.Equal(3, All().Count(go => go.name == "menuNoStar(Clone)"));
		NoErrors();
	}

	[Fact]
	public void L2_TimerCountsTheLabelGoesAndHelpWakesAfterSevenMinutes()
	{
		Launched();
		ButtonsTouch hud = Game("__world1-level3");
		Run(1);
		// 65 simulated seconds must read as minutes and seconds, 01:05, while the help button is
		// still waiting.
		RunSeconds(65);
		Assert.Equal("01:05", Text(hud.levelTime));
		Assert.NotNull(Find("HelpButtonWait"));
		// 7 * 60 - 65 + 1 = 356 more seconds brings the total to 421 s, one second past seven
		// minutes, by which point HelpButtonWait must have given way to HelpButton.
		RunSeconds(7 * 60 - 65 + 1);
		Assert.Null(Find("HelpButtonWait"));
		Assert.NotNull(Find("HelpButton"));
		NoErrors();

		// A launch at 2 s freezes the timer; the label still goes 4.5 s after the level starts.
		Engine.Reset();
		Launched();
		hud = Game("__world1-level2");
		Run(1);
		GameObject label = hud.levelString;
		RunSeconds(2);
		// Setting the static flag stands for a first launch about 2 s into the level.
		RocketMove.firstLaunchOn = true;
		RunSeconds(2.4f);
		// About 4.4 s in, the label must still exist; 0.2 s later, at about 4.6 s, it must be
		// gone, which brackets the 4.5 s removal.
		Assert.True(label);
		RunSeconds(0.2f);
		Assert.False(label);
		RunSeconds(2);
		// The timer still reads 00:02 after the two extra seconds, which shows it stopped counting
		// at the launch.
		Assert.Equal("00:02", Text(hud.levelTime));
		NoErrors();
	}

	[Fact]
	public void L3_PauseStopsTimeTellsTheRocketsAndContinueResumes()
	{
		Launched();
		Game("__world1-level3");
		// A Listener tagged Player records the messages that pause and continue send to rockets,
		// in order.
		Listener rocket = Add("Rocket", typeof(Listener)).GetComponent<Listener>();
		rocket.tag = "Player";
		Run(1);
		Click("PauseButton");
		// Pausing must set timeScale to 0 and raise the static pause flag; continuing must undo
		// both.
		Assert.Equal(0f, Time.timeScale);
		Assert.True(ButtonsTouch.pause);
		Assert.Equal(new[] { "OnPause" }, rocket.heard);
		// The pause title is matched by upper-casing every text, so its case in the scene does not
		// matter; objects without text map to null.
		Assert.Contains("PAUSE", All().Select(Text).Select(t => t == null ? null : t.ToUpper()));
		Click("MenuPauseButton");
		Assert.Equal(1f, Time.timeScale);
		Assert.False(ButtonsTouch.pause);
		Assert.Equal(new[] { "OnPause", "OnPauseEnd" }, rocket.heard);
		// After continuing, no object tagged gameMenu may remain.
		Assert.Empty(GameObject.FindGameObjectsWithTag("gameMenu"));
		NoErrors();
	}

	[Fact]
	public void L4_ReloadLoadsTheSameLevelAgain()
	{
		Launched();
		// With SceneBuilder set to Game, Application.LoadLevel yields a full level with its HUD,
		// so ReloadButton can be clicked.
		Engine.SceneBuilder = level => Game(level);
		Application.LoadLevel("__world2-level7");
		Run(1);
		Click("ReloadButton");
		Run(1);
		// Engine.Loads lists every load request in order; the reload must ask for the same name a
		// second time.
		Assert.Equal(new[] { "__world2-level7", "__world2-level7" }, Engine.Loads);
		NoErrors();
	}

	[Fact]
	public void L5_WinStoresStarsOpensTheNextLevelAndAnimatesTheWindow()
	{
		Launched();
		ButtonsTouch hud = Game("__world1-level3");
		// The level's value starts at 2. After a win with two bonus stars it must become 4, the
		// next level must open with 2, and the world and total star counts must each reach 2.
		PlayerPrefs.SetInt("__world1-level3", 2);
		RunSeconds(57);
		BonusOn.bonusNum = 2;
		RocketMove.firstLaunchOn = true;
		// The launch happens at 57 s, and the result comes within the following 4 s.
		RunSeconds(4);
		Assert.Equal(4, PlayerPrefs.GetInt("__world1-level3"));
		Assert.Equal(2, PlayerPrefs.GetInt("__world1-level4"));
		Assert.Equal(2, PlayerPrefs.GetInt("worldStars1"));
		Assert.Equal(2, PlayerPrefs.GetInt("allStars"));
		// Launched at 57 s, won by NextLevel after 60 s: the time points of a 57 s launch, 8000 - 57 * 100.
		Assert.Equal(1000 + 2000 + 2300, PlayerPrefs.GetFloat("AllScorePoints"));
		// The win must play only levelWin.
		Assert.Equal(new[] { "levelWin" }, Played(hud.gameObject));
		Assert.NotNull(Find("MenuNextLevelButton"));
		// 200 frames let the window animate the two earned stars in.
		Run(200);
		Assert.Equal(2, All().Count(go => go.name == "menuStarAnim(Clone)"));
		NoErrors();
	}

	[Fact]
	public void L5_ABetterScoreIsANewRecordAndAWorseOneKeepsTheOld()
	{
		// 5000 is below the 11900 this win scores and must be replaced as a record; 20000 is above
		// it and must be kept, along with its saved points.
		foreach (float old in new[] { 5000f, 20000f })
		{
			// Each pass starts from a reset engine, so the scores and sounds of the first pass
			// cannot leak into the second.
			Engine.Reset();
			Launched();
			ButtonsTouch hud = Game("__world1-level3");
			PlayerPrefs.SetFloat("__world1-level3Points", old);
			PlayerPrefs.SetFloat("AllScorePoints", old);
			Run(50);
			BonusOn.bonusNum = 3;
			// WinViewOn is sent directly with three bonus stars. The expected 11900 is 1000 + 3000
			// + 7900, and the 7900 fits the 8000 - seconds * 100 time points with one second
			// counted.
			hud.SendMessage("WinViewOn");
			Run(300);
			bool record = old < 1000 + 3000 + 7900;
			Assert.Equal(record ? "levelNewRecord" : "levelWin", Played(hud.gameObject)[0]);
			Assert.Equal(record ? 11900f : old, PlayerPrefs.GetFloat("AllScorePoints"));
			Assert.Equal(record ? 11900f : old, PlayerPrefs.GetFloat("__world1-level3Points"));
			// The record effect object must appear only when the score is a record.
			Assert.Equal(record, Find("newRocord(Clone)") != null);
			NoErrors();
		}
	}

	[Fact]
	public void L6_LoseShowsTheFailWindowAndSkipLoadsTheNextLevel()
	{
		Launched();
		ButtonsTouch hud = Game("__world1-level3");
		Run(1);
		// LoseViewOn is sent directly to open the fail window, which must show its text and play
		// levelFail.
		hud.SendMessage("LoseViewOn");
		Assert.Contains("Level failed", All().Select(Text), System.StringComparer.OrdinalIgnoreCase);
		Assert.Equal(new[] { "levelFail" }, Played(hud.gameObject));
		// Skipping from level 3 must load level 4 and store 2 for it.
		Click("MenuNextLevelButton");
		Run(1);
		Assert.Equal("__world1-level4", Application.loadedLevelName);
		Assert.Equal(2, PlayerPrefs.GetInt("__world1-level4"));

		// Each pair gives a last level and the scene its skip must load: world 1 goes to the world
		// chooser, and world 3 goes to the outro.
		foreach (string[] pair in new[] { new[] { "__world1-level45", "__ChooseWorld" }, new[] { "__world3-level45", "__MainOutro" } })
		{
			hud = Game(pair[0]);
			Run(1);
			hud.SendMessage("LoseViewOn");
			Click("MenuNextLevelButton");
			Run(1);
			Assert.Equal(pair[1], Application.loadedLevelName);
		}
		NoErrors();
	}

	[Fact]
	public void L7_ResultWinsWithNothingLeftAndLosesWithABombLeft()
	{
		Launched();
		Game("__world1-level3");
		// A Listener on bgPlane records which result message the level sends to it.
		Listener bg = Find("bgPlane").AddComponent<Listener>();
		Run(1);
		// With nothing left in the scene, the result 4 s after the launch must be WinViewOn.
		RocketMove.firstLaunchOn = true;
		RunSeconds(4);
		Assert.Equal(new[] { "WinViewOn" }, bg.heard);

		Game("__world1-level3");
		bg = Find("bgPlane").AddComponent<Listener>();
		// A Bomb-tagged object left in the scene must make the same wait end in LoseViewOn.
		Add("Bomb").tag = "Bomb";
		Run(1);
		RunSeconds(4);
		Assert.Equal(new[] { "LoseViewOn" }, bg.heard);
	}

	[Fact]
	public void L8_HelpFlashesWhiteSetsTheSolutionAndPulsesTheMarker()
	{
		Launched();
		Game("__world1-level2");
		// The help solution for level 2 is expected to turn the rocket at these exact coordinates
		// to 280 degrees and the second one to 100 degrees.
		GameObject first = Rocket("RocketLaunched", new Vector3(4.841952f, 0, -1.615506f));
		GameObject second = Rocket("RocketLaunched", new Vector3(-4.469964f, 0, 0.02643734f));
		// One second past seven minutes, HelpButton is clickable, as in L2.
		RunSeconds(7 * 60 + 1);
		Click("HelpButton");
		Run(3);
		GameObject white = Find("helpWhiteScreen(Clone)");
		// Three frames after the click, the white screen is partly visible. The rockets are turned
		// within 15 frames, and the white screen is gone within 25.
		Assert.True(white.renderer.material.color.a > 0);
		Run(12);
		Assert.Equal(280f, first.transform.eulerAngles.y, 2);
		Assert.Equal(100f, second.transform.eulerAngles.y, 2);
		Assert.True(HelpLevelOn.helpUse);
		Run(10);
		Assert.False(white);
		GameObject marker = Find("underLight(Clone)");
		// The marker must sit 1.5 above the second rocket, exist 2 s later and be gone 4 s later.
		Assert.Equal(new Vector3(-4.469964f, 1.5f, 0.02643734f), marker.transform.position);
		RunSeconds(2);
		Assert.True(marker);
		RunSeconds(2);
		Assert.False(marker);
		NoErrors();
	}

	[Fact]
	public void L8_HelpLeavesAPrismThatItsListDoesNotName()
	{
		Launched();
		Game("__world1-level26");
		// A Prism at an arbitrary pose that the help for level 26 must leave untouched, both in
		// position and in yaw.
		GameObject prism = Add("Prism");
		prism.transform.position = new Vector3(3, 0, 3);
		prism.transform.eulerAngles = new Vector3(0, 30, 0);
		RunSeconds(7 * 60 + 1);
		Click("HelpButton");
		Run(25);
		Assert.Equal(new Vector3(3, 0, 3), prism.transform.position);
		Assert.Equal(30f, prism.transform.eulerAngles.y, 2);
	}

	[Fact]
	public void L9_TutorialSlidesInFadesHintsInAndLeavesAfterTheFirstLaunch()
	{
		Launched();
		// The hint prefab is registered under Resources so that the tutorial can instantiate it.
		Engine.Resource("Tutorial_str4", Scenes.Blank("Tutorial_str4"));
		Engine.SetLevel("__world1-level1");
		Scenes.Camera();
		GameObject man = Add("tutorialMan", typeof(MeshRenderer), typeof(TutorialAnimation));
		TutorialAnimation tutorial = Fill(man.GetComponent<TutorialAnimation>());
		// The man starts at x = 8, and its hint starts fully transparent.
		man.transform.position = new Vector3(8, 1, 0);
		Run(1);
		GameObject hint = Find("Tutorial_str4(Clone)");
		Assert.Equal(0f, hint.renderer.material.color.a);
		float lowest = 8;
		// Tracking the lowest x over 120 frames shows the slide overshoots to 1.9 and settles back
		// at 2.1, by which time the hint is fully opaque.
		for (int i = 0; i < 120; i++) { Run(1); lowest = System.Math.Min(lowest, man.transform.position.x); }
		Assert.Equal(1.9f, lowest, 3);
		Assert.Equal(2.1f, man.transform.position.x, 3);
		Assert.Equal(1f, hint.renderer.material.color.a);
		// Two objects tagged levelTutorial must exist before the first launch, and none 40 frames
		// after it.
		Assert.Equal(2, All().Count(go => go.tag == "levelTutorial"));
		RocketMove.firstLaunchOn = true;
		Run(40);
		Assert.False(man);
		Assert.False(hint);
		Assert.Empty(GameObject.FindGameObjectsWithTag("levelTutorial"));
		NoErrors();
	}

	[Fact]
	public void L10_HelpTextDestroyRemovesTheHints()
	{
		Launched();
		ButtonsTouch hud = Game("__world1-level3");
		// One object with each tag that HelpTextDestroy must remove.
		Add("hint").tag = "levelHelpText";
		Add("arrows").tag = "rocketStrelkiTag";
		Run(1);
		hud.SendMessage("HelpTextDestroy");
		Run(1);
		Assert.Empty(GameObject.FindGameObjectsWithTag("levelHelpText"));
		Assert.Empty(GameObject.FindGameObjectsWithTag("rocketStrelkiTag"));
	}

	[Fact]
	public void L11_LevelBackgroundTakesItsWorldTextureAndGlows()
	{
		// Each world's background texture and glow prefab is registered under Resources by name.
		foreach (string path in new[] { "Boxworld_2", "Clockworld_bg2", "Back_electro" }) Engine.Resource(path, new Texture { name = path });
		foreach (string path in new[] { "Empty", "bgClockWorldAnim" }) Engine.Resource(path, Scenes.Blank(path));
		Engine.SetLevel("__world1-level5");
		GameObject bg = Add("bgWorld", typeof(MeshRenderer), typeof(SetWorldTexture));
		Fill(bg.GetComponent<SetWorldTexture>());
		Run(1);
		Assert.Equal("Boxworld_2", bg.renderer.material.mainTexture.name);
		// The glow spawned for world 1 must change its yaw within ten frames.
		GameObject glow = Find("Empty(Clone)");
		float yaw = glow.transform.eulerAngles.y;
		Run(10);
		Assert.NotEqual(yaw, glow.transform.eulerAngles.y);

		Engine.SetLevel("__world2-level5");
		// This background is not passed through Fill, yet must still take the world 2 texture and
		// spawn the clock animation.
		bg = Add("bgWorld", typeof(MeshRenderer), typeof(SetWorldTexture));
		Run(1);
		Assert.Equal("Clockworld_bg2", bg.renderer.material.mainTexture.name);
		Assert.NotNull(Find("bgClockWorldAnim(Clone)"));

		Engine.SetLevel("__world3-level5");
		bg = Add("bgWorld", typeof(MeshRenderer), typeof(SetWorldTexture));
		Fill(bg.GetComponent<SetWorldTexture>());
		Run(1);
		Assert.Equal("Back_electro", bg.renderer.material.mainTexture.name);
		RunSeconds(4.1f);
		// 4.1 s after the start, two electro glows are expected in world 3.
		Assert.Equal(2, All().Count(go => go.name == "electroWorldAnim(Clone)"));
		NoErrors();
	}
}
