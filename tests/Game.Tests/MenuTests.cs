/*
 * Loads the main menu, the world chooser and the level chooser, and checks their buttons,
 * settings, progress reset, credits and the unlocking of worlds and levels. Touchable registers
 * placeholder prefabs under Resources and gives a BoxCollider to each prefab that ButtonsTouch
 * holds in the fields listed in touched. MainMenu loads __MainMenu through Scenes.Build, calls
 * Touchable on its bgPlane and only then runs two frames. Chooser builds a chooser for a scene
 * name with a camera and runs one frame. Tests then click by object name or by world position and
 * read PlayerPrefs and Application.loadedLevelName.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : Host
{
	/// <summary>
	/// These are names of public GameObject fields of ButtonsTouch that are read by reflection. A
	/// name with no public field makes GetValue throw, and a field that is not a GameObject makes
	/// the cast throw.
	/// </summary>
	static readonly string[] touched = { "menuButton", "backSettingsButton", "bgSettingsMenu", "settingsButtonMain" };

	/// <summary>The Resources placeholders and the touched prefabs of the menus, with colliders.</summary>
	static ButtonsTouch Touchable(GameObject bg)
	{
		foreach (string path in new[] { "WeAre", "CreditsR", "SettingsQuestion", "SettingsQuestionCenter", "LoadingWorldView", "LoadingWorldAnimation", "Empty" })
			Engine.Resource(path, Scenes.Blank(path));
		ButtonsTouch buttons = bg.GetComponent<ButtonsTouch>();
		// Each named prefab field is fetched by reflection, and a BoxCollider is added to the
		// prefab itself, so every copy the menu makes has one.
		foreach (string field in touched)
			((GameObject)typeof(ButtonsTouch).GetField(field).GetValue(buttons)).AddComponent<BoxCollider>();
		return buttons;
	}

	static ButtonsTouch MainMenu()
	{
		Launched();
		// Scenes.Build builds each scene that is loaded, so Application.LoadLevel produces the
		// real menu layout.
		Engine.SceneBuilder = Scenes.Build;
		Application.LoadLevel("__MainMenu");
		ButtonsTouch buttons = Touchable(Find("bgPlane"));
		Run(2);
		return buttons;
	}

	[Fact]
	public void M1_MainMenuPlayLoadsTheWorldsMoreQuitsAndCreditsOpenOnce()
	{
		MainMenu();
		Assert.Contains("PLAY", All().Select(Text));
		// Half of 10 * 4 / 3 is 6.667, and 1.2 less than that is 5.467, so the settings button
		// must sit at x = -5.467.
		Assert.Equal(-(10 * 4f / 3f / 2 - 1.2f), Find("SettingsButton").transform.position.x, 4);
		Click("MoreButton");
		// MoreButton is expected to raise Engine.QuitAsked.
		Assert.True(Engine.QuitAsked);
		Click("PlayButton");
		Run(1);
		Assert.Equal("__ChooseWorld", Application.loadedLevelName);
		NoErrors();

		// With outroViewCredits On, reopening the menu must show the credits once and switch the
		// flag to Off.
		PlayerPrefs.SetString("outroViewCredits", "On");
		Application.LoadLevel("__MainMenu");
		Touchable(Find("bgPlane"));
		Run(1);
		Assert.NotNull(Find("WeAre(Clone)"));
		Assert.Equal("Off", PlayerPrefs.GetString("outroViewCredits"));
		NoErrors();
	}

	[Fact]
	public void M2_SettingsFlipMusicAndSoundWithTheirOffImagesAndBackCloses()
	{
		MainMenu();
		Click("SettingsButton");
		Click("settingsMusicButton");
		Assert.Equal("Off", PlayerPrefs.GetString("music"));
		// Exactly one off image while only the music is off, and still exactly one after sound
		// goes off and music comes back on.
		Assert.Single(All(), go => go.name == "settingsButtonOffImg");
		Click("settingsSoundButton");
		Assert.Equal("Off", PlayerPrefs.GetString("sound"));
		Click("settingsMusicButton");
		Assert.Equal("On", PlayerPrefs.GetString("music"));
		Assert.Single(All(), go => go.name == "settingsButtonOffImg");
		Click("BackSettingsButton");
		Assert.Null(Find("settingsMusicButton"));
		Assert.Empty(GameObject.FindGameObjectsWithTag("settingsMenu"));
		NoErrors();
	}

	[Fact]
	public void M3_ClearProgressYesResetsAndNoKeeps()
	{
		MainMenu();
		PlayerPrefs.SetInt("worldOpen2", 1);
		PlayerPrefs.SetInt("worldStars1", 30);
		PlayerPrefs.SetInt("__world1-level2", 4);
		PlayerPrefs.SetInt("__world2-level1", 5);
		PlayerPrefs.SetFloat("AllScorePoints", 900);
		Click("SettingsButton");
		Click("settingsClearProgress");
		// No must keep the progress and close the question.
		Click("SettingsQuestionButtonNo");
		Assert.Equal(1, PlayerPrefs.GetInt("worldOpen2"));
		Assert.Null(Find("SettingsQuestionButtonYep"));
		Click("settingsClearProgress");
		Click("SettingsQuestionButtonYep");
		Assert.Equal(0, PlayerPrefs.GetInt("worldOpen2"));
		Assert.Equal(0, PlayerPrefs.GetInt("worldStars1"));
		Assert.Equal(0, PlayerPrefs.GetInt("__world1-level2"));
		// After Yes, world 2 level 1 must come back as 2 rather than 0, while the other values are
		// cleared.
		Assert.Equal(2, PlayerPrefs.GetInt("__world2-level1"));
		Assert.Equal(0f, PlayerPrefs.GetFloat("AllScorePoints"));
		NoErrors();
	}

	[Fact]
	public void M4_CreditsScrollByThemselvesFollowADragAndBackRemovesThem()
	{
		MainMenu();
		Click("InfoButton");
		GameObject credits = Find("WeAre(Clone)");
		float z = credits.transform.position.z;
		Run(10);
		// The credits scroll on their own, raising z within ten frames.
		Assert.True(credits.transform.position.z > z);
		Vector3 bg = Find("bgSettingsMenu(Clone)").transform.position;
		Press(bg);
		z = credits.transform.position.z;
		// A press on the settings background dragged 2 units in z must move the credits more than
		// 1 unit.
		MoveTo(bg + new Vector3(0, 0, 2), 20);
		Assert.True(credits.transform.position.z > z + 1);
		Release();
		Click("BackSettingsButton");
		Assert.False(credits);
		NoErrors();
	}

	static ScrollViewWorld Chooser(string level)
	{
		Engine.SetLevel(level);
		Scenes.Camera();
		// Worlds builds the chooser object for this scene, and its transform is the page strip the
		// tests move.
		ScrollViewWorld chooser = Worlds(level);
		Run(1);
		return chooser;
	}

	[Fact]
	public void M5_WorldSelectOpensByStarsSnapsPagesAndLoadsOnlyOpenWorlds()
	{
		Launched();
		// 100 stars must open world 2. World 3 must show as locked with a 200-star need, and a
		// coming-soon page and a 0-of-135 count must be shown.
		PlayerPrefs.SetInt("allStars", 100);
		GameObject world = Chooser("__ChooseWorld").gameObject;
		Assert.Equal(1, PlayerPrefs.GetInt("worldOpen2"));
		string[] texts = All().Select(Text).ToArray();
		Assert.Contains("LOCKED", texts);
		Assert.Contains("Collect 200", texts);
		Assert.Contains("COMING SOON", texts);
		Assert.Contains("0 of 135", texts);

		SwipeLeft();
		// One swipe to the left must snap the strip to x = -7.
		Assert.Equal(-7f, world.transform.position.x, 2);

		// Clicking the locked world 3 must leave the chooser loaded. Clicking world 2 must show
		// the loading view and then load __ChooseLevel2.
		Click(Find("WorldBG3").transform.position);
		Run(2);
		Assert.Equal("__ChooseWorld", Application.loadedLevelName);
		Click(Find("WorldBG2").transform.position);
		Assert.NotNull(Find("LoadingWorldView(Clone)"));
		Run(1);
		Assert.Equal("__ChooseLevel2", Application.loadedLevelName);
		NoErrors();
	}

	[Fact]
	public void M6_LevelSelectShowsStarsAndLocksAndLoadsOpenLevels()
	{
		Launched();
		PlayerPrefs.SetInt("__world1-level2", 5);
		ScrollViewWorld chooser = Chooser("__ChooseLevel1");
		Transform level2 = chooser.transform.FindChild("__world1-level2"), level3 = chooser.transform.FindChild("__world1-level3");
		// With 5 stored for level 2, three levelStar objects must lie within 1.1 in x of its
		// button.
		Assert.Equal(3, All().Count(go => go.name == "levelStar(Clone)" && Mathf.Abs(go.transform.position.x - level2.position.x) < 1.1f));
		Assert.NotEqual("loadLevelOn", level3.tag);

		// Level 3 has no stored value, so it is not tagged loadLevelOn, and a click on it must
		// load nothing.
		Click(level3.position);
		Run(2);
		Assert.Equal("__ChooseLevel1", Application.loadedLevelName);
		Click(level2.position);
		Run(1);
		Assert.Equal("__world1-level2", Application.loadedLevelName);
		NoErrors();

		Chooser("__ChooseLevel1");
		// Level 1 of world 1 must load __MainIntro instead of the level itself.
		Click(Find("__world1-level1").transform.position);
		Run(1);
		Assert.Equal("__MainIntro", Application.loadedLevelName);
	}
}
