/*
 * Covers purchases, hints, the rate-app question and GameCenter on a simulated iPhone. ChooseWorld
 * and IphoneLevel build the scenes, the tests click buttons by name, and the asserts read
 * AppStore.Asked, PlayerPrefs, Time.timeScale, ButtonsTouch.pause and Engine.Loads. Each purchase
 * test runs the unpaid path first, then calls Engine.Reset and sets AppStore.Paid before building
 * the scene again, so the two halves must stay in that order.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class StoreTests : Host
{
	static GameObject GameCenter()
	{
		// Both scene helpers add this object after their level is built and before the first Run.
		return Add("GameCenter", typeof(GameCenterCS));
	}

	/// <summary>__ChooseWorld on the iPhone: the menu's bgPlane, the worlds on WorldBG1, GameCenter; world 2 locked.</summary>
	static void ChooseWorld()
	{
		Launched();
		Application.platform = RuntimePlatform.IPhonePlayer;
		GameObject bg = Level("__ChooseWorld", typeof(ButtonsTouch), typeof(GameSoundPlay), typeof(HelpLevelOn));
		// The menu button and the registered BuyButton both get a BoxCollider before the scene
		// runs.
		bg.GetComponent<ButtonsTouch>().menuButton.AddComponent<BoxCollider>();
		Add("ChooseWorldText", typeof(TextMesh));
		Add("BackWorldButton");
		Add("bgPlane3");
		Worlds("__ChooseWorld");
		GameObject buy = Scenes.Blank("BuyButton");
		buy.AddComponent<BoxCollider>();
		Engine.Resource("BuyButton", buy);
		foreach (string path in new[] { "SettingsQuestion", "SettingsQuestionCenter" }) Engine.Resource(path, Scenes.Blank(path));
		GameCenter();
		Run(1);
		// The helper ends with a left swipe after one Run; the tests then click world 2's buy
		// button.
		SwipeLeft();
	}

	[Fact]
	public void P1_BuyingAWorldAsksTheStoreAndUnpaidLeavesItLocked()
	{
		ChooseWorld();
		Click("BuyButtonWorld2");
		Click("WorldButtonBuyYep2");
		// The store request is recorded as soon as the confirm button is clicked, before any Run.
		Assert.Equal(new[] { "worldOpen2" }, AppStore.Asked);
		Run(1);
		Assert.Null(Find("LoadingWorldView"));
		Assert.Null(Find("LoadingWorldAnimation"));
		Assert.Equal(0, PlayerPrefs.GetInt("worldOpen2"));
		// Unpaid: no loading view or animation is left, worldOpen2 stays 0, and no level is
		// loaded.
		Assert.Equal(new string[0], Engine.Loads);
		NoErrors();

		Engine.Reset();
		AppStore.Paid = true;
		ChooseWorld();
		Click("BuyButtonWorld2");
		Click("WorldButtonBuyYep2");
		Assert.Equal(1, PlayerPrefs.GetInt("worldOpen2"));
		// Paid: worldOpen2 becomes 1 and __ChooseWorld loads again, with no Run step in between.
		Assert.Equal(new[] { "__ChooseWorld" }, Engine.Loads);
	}

	static ButtonsTouch IphoneLevel(int helps)
	{
		Launched();
		Application.platform = RuntimePlatform.IPhonePlayer;
		// The hint count is stored before Game builds the level.
		PlayerPrefs.SetInt("WorldHelpCount", helps);
		ButtonsTouch hud = Game("__world1-level2");
		GameCenter();
		Run(1);
		return hud;
	}

	[Fact]
	public void P2_BuyingHintsPausesAsksAndUnpaidResumesWithTheSameCount()
	{
		IphoneLevel(0);
		Click("HelpButtonBuy");
		// Opening the buy dialog pauses the game through both timeScale 0 and the static pause
		// flag; an unpaid answer restores both.
		Assert.Equal(0f, Time.timeScale);
		Assert.True(ButtonsTouch.pause);
		Click("HelpButtonBuyYep");
		Run(1);
		Assert.Equal(new[] { "WorldHelp" }, AppStore.Asked);
		Assert.Null(Find("LoadingWorldView"));
		Assert.Equal(1f, Time.timeScale);
		Assert.False(ButtonsTouch.pause);
		Assert.Equal(0, PlayerPrefs.GetInt("WorldHelpCount"));
		NoErrors();

		Engine.Reset();
		AppStore.Paid = true;
		IphoneLevel(0);
		Click("HelpButtonBuy");
		Click("HelpButtonBuyYep");
		// A paid purchase raises the count from 0 to 20 and shows the hint button.
		Assert.Equal(20, PlayerPrefs.GetInt("WorldHelpCount"));
		Assert.NotNull(Find("HelpButton"));
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void P3_AHintUsesOneFromTheCountAndStartsTheHelp()
	{
		IphoneLevel(5);
		Click("HelpButton");
		Assert.Equal(0f, Time.timeScale);
		Click("HelpButtonLaunchYep");
		// Using a hint takes 5 to 4, and some object's text now reads "4".
		Assert.Equal(4, PlayerPrefs.GetInt("WorldHelpCount"));
		Assert.Contains("4", All().Select(Text));
		Assert.Equal(1f, Time.timeScale);
		Assert.True(HelpLevelOn.helpUse);
		Run(2);
		// Two Run steps later the help white screen clone exists, and a hint never asks the store.
		Assert.NotNull(Find("helpWhiteScreen(Clone)"));
		Assert.Empty(AppStore.Asked);
		NoErrors();
	}

	[Fact]
	public void P4_RateAppQuestionAfterEnoughWinsAndItsAnswers()
	{
		foreach (string answer in new[] { "RateAppYep", "RateAppLater", "RateAppNever" })
		{
			Engine.Reset();
			Launched();
			// A win count of 21 at launch brings up the question. "Later" sets LevelWinNeed to 40
			// and leaves RateAppOff at 0; "Yep" and "Never" both set RateAppOff to 100500.
			PlayerPrefs.SetInt("LevelWinCol", 21);
			Application.platform = RuntimePlatform.IPhonePlayer;
			Game("__world1-level2").menuButton.AddComponent<BoxCollider>();
			Run(1);
			Click(answer);
			Assert.Null(Find("SettingsQuestion"));
			if (answer == "RateAppLater")
			{
				Assert.Equal(40, PlayerPrefs.GetInt("LevelWinNeed"));
				Assert.Equal(0, PlayerPrefs.GetInt("RateAppOff"));
			}
			else Assert.Equal(100500, PlayerPrefs.GetInt("RateAppOff"));
		}
		// The last run calls neither Launched nor sets the win count, and no question appears.
		Engine.Reset(true);
		Application.platform = RuntimePlatform.IPhonePlayer;
		Game("__world1-level2");
		Run(1);
		Assert.Null(Find("SettingsQuestion"));
	}

	[Fact]
	public void S6_GameCenterIsKeptAcrossLoadsAndTakesTheScoreOfAWin()
	{
		ButtonsTouch hud = IphoneLevel(5);
		GameObject center = Find("GameCenter");
		// WinViewOn raises AllScorePoints above 500, and GameCenterCS.scoreGame takes the new
		// total.
		PlayerPrefs.SetFloat("AllScorePoints", 500);
		hud.SendMessage("WinViewOn");
		Assert.Equal(PlayerPrefs.GetFloat("AllScorePoints"), GameCenterCS.scoreGame);
		Assert.True(GameCenterCS.scoreGame > 500);
		Application.LoadLevel("__ChooseWorld");
		Run(1);
		// The GameCenter object is still alive after __ChooseWorld loads.
		Assert.True(center);
	}
}
