using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class CutsceneTests : Host
{
	/// <summary>
	/// Registers a blank prefab that carries an Animation as a resource whose path is its own name,
	/// so Engine.Plays can later count how often it was played.
	/// </summary>
	static GameObject Animated(string name)
	{
		GameObject asset = Scenes.Blank(name);
		asset.AddComponent<Animation>();
		Engine.Resource(name, asset);
		return asset;
	}

	/// <summary>The __MainIntro scene: the camera, the intro's pictures and bgPlane with MainIntroAnimation.</summary>
	static MainIntroAnimation Intro()
	{
		Engine.SetLevel("__MainIntro");
		Scenes.Camera();
		GameObject intro = Add("intro");
		// The six pictures are children of intro, so moving intro moves them all together.
		foreach (string part in new[] { "crane", "man", "bg", "sky", "et", "factory" })
			Add(part, typeof(MeshRenderer)).transform.parent = intro.transform;
		// Fill gives MainIntroAnimation a blank prefab, clip, texture or material for each of its
		// empty public fields.
		return Fill(Add("bgPlane", typeof(AudioSource), typeof(MainIntroAnimation)).GetComponent<MainIntroAnimation>());
	}

	[Fact]
	public void C1_IntroPansShowsItsPicturesInTurnThenLoadsTheFirstLevel()
	{
		Texts();
		// door is cleared after Fill gave it a blank, so the intro runs with no door object.
		Intro().door = null;
		GameObject intro = Find("intro");
		// Only intro2 and Intro4 carry an Animation; Intro3 and Intro3Black are plain blanks,
		// which is why the played list ends with two entries.
		Animated("intro2"); Animated("Intro4");
		Engine.Resource("Intro3", Scenes.Blank("Intro3")); Engine.Resource("Intro3Black", Scenes.Blank("Intro3Black"));
		Run(1);
		Assert.Equal(-14f, intro.transform.position.x, 3);
		Dictionary<string, float> shown = new Dictionary<string, float>();
		List<Animation> played = new List<Animation>();
		while (Application.loadedLevelName == "__MainIntro" && Time.time < 30)
		{
			// Frames are 0.02 s apart and 4.5 s is frame 225, so the 0.01 s window matches exactly
			// one frame, where the pan should have reached about x -7.
			if (Mathf.Abs(Time.time - 4.5f) < 0.01f) Assert.Equal(-7f, intro.transform.position.x, 1);
			Run(1);
			// Each clone's first frame of existence is recorded, so the order check below is by
			// the time each picture first appeared.
			foreach (string name in new[] { "intro2(Clone)", "Intro3(Clone)", "Intro3Black(Clone)", "Intro4(Clone)" })
			{
				GameObject go = Find(name);
				if (go && !shown.ContainsKey(name)) shown[name] = Time.time;
				if (go && go.GetComponent<Animation>() && !played.Contains(go.GetComponent<Animation>())) played.Add(go.GetComponent<Animation>());
			}
		}
		Assert.Equal(new[] { "intro2(Clone)", "Intro3(Clone)", "Intro3Black(Clone)", "Intro4(Clone)" }, shown.OrderBy(p => p.Value).Select(p => p.Key));
		// Each of the two animations was played exactly once.
		Assert.Equal(new[] { 1, 1 }, played.Select(Engine.Plays));
		Assert.Equal("__world1-level1", Application.loadedLevelName);
		// The loop stops on a level change or at the 30 s cap; a time between 14 and 18 s shows
		// that the load ended it.
		Assert.InRange(Time.time, 14f, 18f);
		NoErrors();
	}

	[Fact]
	public void C2_MenuBackgroundBuildsItsPiecesAndScrollsInALoop()
	{
		GameObject col = Add("bgPlaneCol", typeof(MainMenuAnimation));
		Fill(col.GetComponent<MainMenuAnimation>());
		Run(1);
		// After the first frame, bgPlaneCol has eight child pieces.
		Assert.Equal(8, All().Count(go => go.transform.parent == col.transform));
		Run(50);
		// Fifty frames later it has scrolled to about x -0.96, compared to two decimals.
		Assert.Equal(-0.964f, col.transform.position.x, 2);
		// 14.6 s is 730 frames; x back above -0.2 shows that the scroll wrapped round instead of
		// running on to the left.
		RunSeconds(14.6f);
		Assert.True(col.transform.position.x > -0.2f);
	}

	static MainOutroAnimation Outro()
	{
		Engine.SetLevel("__MainOutro");
		Scenes.Camera();
		foreach (string name in new[] { "bgPlane2", "bgPlane3" }) Add(name, typeof(MeshRenderer));
		// The light carries a Listener, so the test can see that OnOutroBoom reached it.
		Add("__Directional light", typeof(Listener));
		GameObject outro = Add("bgPlane", typeof(MeshRenderer), typeof(AudioSource), typeof(MainOutroAnimation));
		return Fill(outro.GetComponent<MainOutroAnimation>());
	}

	[Fact]
	public void C3_OutroRainsFlashesThenFadesToBlackAndReturnsToTheMenuWithCredits()
	{
		Launched();
		Outro();
		Run(1);
		// 2 s is 100 frames; by then a rain clone exists.
		RunSeconds(2);
		Assert.Contains(All(), go => go.name == "outroRain(Clone)");
		Assert.Contains("OnOutroBoom", Find("__Directional light").GetComponent<Listener>().heard);
		// 1 + 100 + 475 frames is about 11.52 s, still in the outro; 55 more frames (about 12.62
		// s) bring the menu.
		RunSeconds(9.5f);
		Assert.Equal("__MainOutro", Application.loadedLevelName);
		RunSeconds(1.1f);
		Assert.Equal("__MainMenu", Application.loadedLevelName);
		Assert.Equal("On", PlayerPrefs.GetString("outroViewCredits"));
	}

	[Fact]
	public void C3_AnEarlyClickEndsTheOutroOnceTheFadeInIsOver()
	{
		Launched();
		Outro();
		Run(10);
		// The click comes at frame 10 (0.2 s) and takes two frames; at frame 32 the outro is still
		// on, by frame 72 the menu is loaded, well before the 12.6 s of an unclicked outro.
		Click(Vector3.zero);
		Run(20);
		Assert.Equal("__MainOutro", Application.loadedLevelName);
		Run(40);
		Assert.Equal("__MainMenu", Application.loadedLevelName);
		Assert.Equal("On", PlayerPrefs.GetString("outroViewCredits"));
	}

	static GameObject LiteOutro()
	{
		Texts();
		Scenes.Camera();
		foreach (string path in new[] { "Tutorial_R_O", "Tutorial_R_D" }) Engine.Resource(path, Scenes.Blank(path));
		GameObject screen = Add("outroScreen", typeof(MainOutroLiteAnimation));
		screen.transform.position = new Vector3(-67, 0, 0);
		Add("bgSettingsMenu", typeof(BoxCollider)).transform.localScale = new Vector3(20, 1, 20);
		return screen;
	}

	[Fact]
	public void C4_LiteOutroScrollsFollowsADragAndShowsTheCharacterOnce()
	{
		GameObject screen = LiteOutro();
		Run(3);
		float x = screen.transform.position.x;
		Run(1);
		// One frame scrolls the screen 0.03 to the left.
		Assert.Equal(x - 0.03f, screen.transform.position.x, 4);
		Run(100);
		// After 100 more frames, Tutorial_R_D has been shown exactly once and Tutorial_R_O never.
		Assert.Single(All(), go => go.name == "Tutorial_R_D(Clone)");
		Assert.DoesNotContain(All(), go => go.name == "Tutorial_R_O(Clone)");
		x = screen.transform.position.x;
		Press(new Vector3(0, 0, 0));
		MoveTo(new Vector3(2, 0, 0), 60);
		// A drag of 2 world units held over 60 frames moves the screen by it, to within 0.1.
		Assert.InRange(screen.transform.position.x, x + 1.9f, x + 2);
		Release();
		// a press and a release in frames with no fixed step: the screen follows the drag, then scrolls by itself again
		Engine.MouseDown();
		// Frame(0) runs Update but no FixedUpdate, so the press has to be picked up outside the
		// fixed step.
		Engine.Frame(0);
		x = screen.transform.position.x;
		MoveTo(new Vector3(4, 0, 0), 60);
		Assert.InRange(screen.transform.position.x, x + 1.9f, x + 2);
		Engine.MouseUp();
		Engine.Frame(0);
		x = screen.transform.position.x;
		Run(10);
		// Ten frames at 0.03 each make 0.3.
		Assert.Equal(x - 0.3f, screen.transform.position.x, 3);
	}

	[Fact]
	public void C4_LiteOutroFollowsATouchThatBeginsAndEndsBetweenFixedSteps()
	{
		GameObject screen = LiteOutro();
		// With multiTouchOn set to On, the test expects the screen to follow the touch.
		PlayerPrefs.SetString("multiTouchOn", "On");
		Run(1);
		// The screen points under world x 0 and x 2 for the main camera, used as the finger's
		// positions.
		Vector3 at = Engine.ScreenPoint(Vector3.zero), to = Engine.ScreenPoint(new Vector3(2, 0, 0));
		Engine.Touches(new Touch { fingerId = 3, phase = TouchPhase.Began, position = new Vector2(at.x, at.y) });
		Engine.Frame(0);
		float x = screen.transform.position.x;
		Engine.Touches(new Touch { fingerId = 3, phase = TouchPhase.Moved, position = new Vector2(to.x, to.y) });
		Run(60);
		Assert.InRange(screen.transform.position.x, x + 1.9f, x + 2);
		Engine.Touches(new Touch { fingerId = 3, phase = TouchPhase.Ended, position = new Vector2(to.x, to.y) });
		Engine.Frame(0);
		// The touch list is emptied after the end, so the finger is not seen again.
		Engine.Touches();
		x = screen.transform.position.x;
		Run(10);
		Assert.Equal(x - 0.3f, screen.transform.position.x, 3);
	}

	[Fact]
	public void C5_RaindropFallsAlongItsNoseAndGoesPastTheEdge()
	{
		GameObject drop = Add("outroRain", typeof(OutroRainMove));
		drop.transform.position = new Vector3(0, 1.5f, 7);
		// A yaw of 200 degrees gives a forward direction of about (-0.34, 0, -0.94), so x turns
		// negative after one frame.
		drop.transform.eulerAngles = new Vector3(0, 200, 0);
		Run(1);
		Assert.True(drop.transform.position.x < 0);
		Run(29);
		Assert.True(drop);
		Run(1);
		// The drop is still alive after 30 frames and gone in the 31st; a destroyed object
		// converts to false.
		Assert.False(drop);
	}

	[Fact]
	public void C6_TheOverlayOfASkippedIntroIsKeptThroughTheLoadItsSparkRunsAndItIsRemovedOnceLoaded()
	{
		Texts();
		MainIntroAnimation intro = Intro();
		intro.LoadingNewBg = Engine.Prefab("LoadingNewBg");
		intro.LoadingNewBg.tag = "loadingAnimation";
		// The overlay prefab is tagged loadingAnimation and carries a filled LoadingAnimation.
		Fill(intro.LoadingNewBg.AddComponent<LoadingAnimation>());
		Run(10);
		// A click at frame 10 skips the intro and causes exactly one load.
		Click(Vector3.zero);
		Assert.Equal(new[] { "__world1-level1" }, Engine.Loads);
		GameObject overlay = Find("LoadingNewBg(Clone)");
		Assert.True(overlay);
		LoadingAnimation anim = overlay.GetComponent<LoadingAnimation>();
		// These are the English texts that Texts() wrote.
		Assert.Equal("Loading", Text(anim.LoadingNewTextGO));
		Assert.Equal("Launch and blow up everything !", Text(anim.LoadingMainTextGO));
		GameObject spark = anim.LoadingNewSparcleGO;
		float x = spark.transform.position.x;
		Run(5);
		Assert.True(spark.transform.position.x > x);
		// After 25 more frames the overlay and its spark are destroyed, and no object tagged
		// loadingViewGO is left.
		Run(25);
		Assert.False(overlay);
		Assert.False(spark);
		Assert.Empty(GameObject.FindGameObjectsWithTag("loadingViewGO"));
		NoErrors();
	}

	[Fact]
	public void C8_CursorFollowsTheMouseWithPressedAndReleasedTextures()
	{
		GameObject cam = Scenes.Camera();
		MouseCursorMove cursor = Add("cursor", typeof(MeshRenderer), typeof(MouseCursorMove)).GetComponent<MouseCursorMove>();
		Fill(cursor);
		Press(new Vector3(2, 0, 1));
		// A press at (2, 0, 1) puts the cursor at (2.12, camera height - 0.5, 0.66): shifted +0.12
		// in x and -0.34 in z, half a unit below the camera.
		Assert.Equal(new Vector3(2.12f, cam.transform.position.y - 0.5f, 0.66f), cursor.transform.position);
		// Fill named each texture after its field, so the name tells which texture is shown.
		Assert.Equal("mainTexDown", cursor.renderer.material.mainTexture.name);
		Assert.False(Screen.showCursor);
		Release();
		Assert.Equal("mainTexUp", cursor.renderer.material.mainTexture.name);
	}

	[Fact]
	public void C9_TouchTestLabelsFollowTouchesWithTheirPhase()
	{
		Scenes.Camera();
		Add("bgPlane", typeof(BoxCollider)).transform.localScale = new Vector3(30, 1, 30);
		MultiTouchTest test = Fill(Add("touchTest", typeof(MultiTouchTest)).GetComponent<MultiTouchTest>());
		Run(1);
		List<GameObject> labels = All().Where(go => go.name == "levelNumber(Clone)").ToList();
		// Before any touch, the three labels read NoneSTR.
		Assert.Equal(new[] { "NoneSTR", "NoneSTR", "NoneSTR" }, labels.Select(Text));
		Vector3 at = Engine.ScreenPoint(new Vector3(3, 0, -1));
		Engine.Touches(new Touch { fingerId = 1, phase = TouchPhase.Moved, position = new Vector2(at.x, at.y) });
		Run(1);
		// The finger with id 1 drives the label that reads ___T2-Moved, placed at the touch's
		// world point.
		GameObject second = labels.Single(go => Text(go) == "___T2-Moved");
		Assert.Equal(3f, second.transform.position.x, 3);
		Assert.Equal(-1f, second.transform.position.z, 3);
	}

	[Fact]
	public void S8_IphoneOrientationOnlyReadsTheDeviceName()
	{
		PlayerPrefs.SetString("DeviceName", "iPad");
		IphoneOrientation orientation = Add("orientation", typeof(IphoneOrientation)).GetComponent<IphoneOrientation>();
		Run(2);
		// The private field device is read by reflection after two frames.
		Assert.Equal("iPad", typeof(IphoneOrientation).GetField("device", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(orientation));
		NoErrors();
	}
}
