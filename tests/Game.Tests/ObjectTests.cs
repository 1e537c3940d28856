/*
 * Builds single game objects in blank levels and checks how bombs, bonus stars, the pinwheel,
 * splinters, the electric button, lightning, lights, the camera, background animations and
 * particle helpers react to messages and to time. Thing adds an object with the given components
 * at a position and runs Fill on the chosen component when it is a MonoBehaviour. Sounds sets
 * sound On in PlayerPrefs and returns the level object with GameSoundPlay, whose played clip names
 * the tests read with Played. Messages that collisions or touches would send are mostly sent
 * directly with SendMessage.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ObjectTests : Host
{
	static T Thing<T>(string name, Vector3 at, params System.Type[] components) where T : Component
	{
		GameObject go = Add(name, components);
		go.transform.position = at;
		T script = go.GetComponent<T>();
		// Fill is applied only to MonoBehaviour components; any other component type is returned
		// as it was added.
		if (script is MonoBehaviour) Fill(script);
		return script;
	}

	static GameObject Sounds(string level)
	{
		PlayerPrefs.SetString("sound", "On");
		return Level(level, typeof(GameSoundPlay));
	}

	[Fact]
	public void O1_BombHurtsRocketsAndExplodesOnOnBomb()
	{
		Engine.SetLevel("__world1-level5");
		BombExplosion bomb = Thing<BombExplosion>("Bomb", new Vector3(2, 0, 1), typeof(MeshFilter), typeof(MeshRenderer), typeof(BoxCollider), typeof(BombExplosion));
		bomb.tag = "Bomb";
		Listener rocket = Add("RocketL", typeof(Listener), typeof(BoxCollider)).GetComponent<Listener>();
		rocket.tag = "Player";
		Run(1);
		RocketMove.firstLaunchOn = true;
		// After the first launch, a Player-tagged rocket entering the bomb's trigger must receive
		// OnDamage, and the explosion radius must appear.
		bomb.SendMessage("OnTriggerEnter", rocket.GetComponent<BoxCollider>());
		Assert.Equal(new[] { "OnDamage" }, rocket.heard);
		GameObject radius = Find("explosionRadius(Clone)");
		Assert.True(radius);
		bomb.SendMessage("OnBomb");
		// OnBomb spawns nothing in the same call. One frame later, the explosion sits at y = 1
		// over the bomb's x, and the bomb and its radius are destroyed.
		Assert.Null(Find("explosionPNG(Clone)"));
		Run(1);
		GameObject boom = Find("explosionPNG(Clone)");
		Assert.Equal(1f, boom.transform.position.y);
		Assert.Equal(2f, boom.transform.position.x, 2);
		Assert.False(bomb);
		Assert.False(radius);
		NoErrors();
	}

	[Fact]
	public void O2_BonusStarGoesToTheHudWithFlashAndSound()
	{
		GameObject bg = Sounds("__world1-level5");
		BonusOn star = Thing<BonusOn>("Bonus", new Vector3(2, 0, 3), typeof(MeshRenderer), typeof(BonusOn));
		Run(1);
		star.SendMessage("OnActive");
		Run(1);
		// The collected star must jump to a fixed HUD slot, and a flash must appear 1.2 above the
		// bonus at (2, 1.2, 3).
		Assert.Equal(new Vector3(-6.5f, 1.7f, 2.1f), Find("menuStar(Clone)").transform.position);
		Assert.Contains(All(), go => go.name == "BonusActive(Clone)" && go.transform.position == new Vector3(2, 1.2f, 3));
		Assert.Equal(new[] { "starActive" }, Played(bg));
		// One collected bonus raises the static count to 1 and removes the bonus object.
		Assert.Equal(1f, BonusOn.bonusNum);
		Assert.False(star);
		NoErrors();
	}

	[Fact]
	public void O3_PinwheelSpinsWithJetsLightsIdleRocketsAndWindsDown()
	{
		GameObject bg = Sounds("__world1-level5");
		GameObject idle = Rocket("Rocket", new Vector3(3, 0, 3));
		KrutilkoAnimation pinwheel = Add("krutilko", typeof(MeshRenderer), typeof(CapsuleCollider), typeof(KrutilkoAnimation)).GetComponent<KrutilkoAnimation>();
		// Fill returns the script, so the jet animation and a Listener can be put on its
		// explosionLight; the jet later found as KrutilkoFire1 reports its messages through that
		// Listener.
		Fill(pinwheel).explosionLight.AddComponent<KrutilkoFireAnimation>();
		pinwheel.explosionLight.AddComponent<Listener>();
		Run(1);
		RocketMove.firstLaunchOn = true;
		GameObject flying = Add("RocketL", typeof(BoxCollider));
		flying.tag = "Player";
		// A flying Player-tagged rocket entering the pinwheel must rename it krutilkoEmpty and
		// play krutilkoActive.
		pinwheel.SendMessage("OnTriggerEnter", flying.GetComponent<BoxCollider>());
		Assert.Equal("krutilkoEmpty", pinwheel.name);
		Assert.Equal(new[] { "krutilkoActive" }, Played(bg));
		RunSeconds(1.2f);
		Assert.NotNull(pinwheel.transform.FindChild("KrutilkoFire3"));
		// 1.2 s later, a third jet exists and the capsule radius is 0.35.
		Assert.Equal(0.35f, pinwheel.GetComponent<CapsuleCollider>().radius);
		pinwheel.SendMessage("OnTriggerEnter", idle.GetComponent<BoxCollider>());
		Run(1);
		// The idle rocket touching the spinning pinwheel is launched at once: it is renamed
		// RocketL and gets no sparkle child.
		Assert.Null(idle.transform.FindChild("RocketSparcle(Clone)"));
		Assert.Equal("RocketL", idle.name);
		Listener jet = pinwheel.transform.FindChild("KrutilkoFire1").GetComponent<Listener>();
		RunSeconds(3.5f);
		// No wind-down message has come about 4.7 s after activation; by about 5.7 s the jet has
		// OnAnimInvers and the sparks are gone. Two seconds later the jet is destroyed and the
		// radius is back to 0.
		Assert.Empty(jet.heard);
		RunSeconds(1);
		Assert.Equal(new[] { "OnAnimInvers" }, jet.heard);
		Assert.Null(pinwheel.transform.FindChild("KrutilkoIskri1"));
		RunSeconds(2);
		Assert.False(jet);
		Assert.Equal(0f, pinwheel.GetComponent<CapsuleCollider>().radius);
	}

	[Fact]
	public void O4_SplintersLoseTheirColliderPlayTheirFramesAndGo()
	{
		SplintersAnim splinters = Thing<SplintersAnim>("Splinters", Vector3.zero, typeof(MeshRenderer), typeof(BoxCollider), typeof(SplintersAnim));
		Run(1);
		Material mesh = Find("SplintersMesh(Clone)").renderer.material;
		splinters.SendMessage("OnStartAnim");
		Run(2);
		// OnStartAnim removes the collider and moves the texture offset. The object must still
		// exist 18 frames later and be gone by 21.
		Assert.Null(splinters.GetComponent<BoxCollider>());
		Assert.NotEqual(0f, mesh.GetTextureOffset("_MainTex").x);
		Run(16);
		Assert.True(splinters);
		Run(3);
		Assert.False(splinters);
	}

	[Fact]
	public void O5_ElectricButtonTogglesMillsCyclesPinsWithSoundAndPressedTexture()
	{
		Launched();
		GameObject bg = Sounds("__world3-level5");
		ElectricButtonTouch button = Thing<ElectricButtonTouch>("ElectricButton", new Vector3(3, 0, -3), typeof(MeshRenderer), typeof(BoxCollider), typeof(ElectricButtonTouch));
		Run(1);
		// Max pin number 2 is sent before any press. Three presses leave mill 1 and pin 0, which
		// fits the mill toggling 1, 0, 1 and the pin counting 1, 2 and then wrapping to 0.
		button.SendMessage("OnChangeMaxPinNumber", 2);
		Press(button.transform.position);
		// The pressed texture must show only while the pointer is down.
		Assert.Equal("touchTexture", button.renderer.material.mainTexture.name);
		Release();
		Assert.Equal(1, ElectricButtonTouch.electroStateMill);
		Assert.Equal(1, ElectricButtonTouch.electroStatePin);
		Assert.NotEqual("touchTexture", button.renderer.material.mainTexture == null ? null : button.renderer.material.mainTexture.name);
		Click(button.transform.position);
		Click(button.transform.position);
		Assert.Equal(1, ElectricButtonTouch.electroStateMill);
		Assert.Equal(0, ElectricButtonTouch.electroStatePin);
		// Each of the three presses must play electroButton once.
		Assert.Equal(new[] { "electroButton", "electroButton", "electroButton" }, Played(bg));
	}

	static LightingOn Lightning(string name, string tag, Vector3 at)
	{
		// Each lightning object gets the given tag and a light_pin child. Firing takes a
		// LightingBoom child as the sign that it is firing.
		LightingOn lightning = Thing<LightingOn>(name, at, typeof(MeshRenderer), typeof(AudioSource), typeof(LightingOn));
		lightning.tag = tag;
		GameObject top = Add("light_pin", typeof(MeshRenderer));
		top.transform.parent = lightning.transform;
		return lightning;
	}

	static bool Firing(LightingOn lightning) { return lightning.transform.FindChild("LightingBoom(Clone)") != null; }

	[Fact]
	public void O6_LightningFiresOnTimersOrByPinNumberMillsTurnAndHelpStopsThem()
	{
		Engine.SetLevel("__world3-level5");
		LightingOn auto = Lightning("light_pin_2", "light_pin", new Vector3(-3, 0, 0));
		Run(1);
		// light_pin_2 fires from the first frame, is off after 2.1 s and fires again 2.5 s later.
		Assert.True(Firing(auto));
		RunSeconds(2.1f);
		Assert.False(Firing(auto));
		RunSeconds(2.5f);
		Assert.True(Firing(auto));

		ElectricButtonTouch button = Thing<ElectricButtonTouch>("ElectricButton", new Vector3(3, 0, -3), typeof(MeshRenderer), typeof(BoxCollider), typeof(ElectricButtonTouch));
		LightingOn pin = Lightning("light_pin_1", "light_pin", new Vector3(0, 0, 0));
		LightingOn mill = Lightning("mill", "light_mill", new Vector3(0, 0, 3));
		Run(2);
		// After two frames, the button must report maxPinNumber 1, and light_pin_1 stays off until
		// the pin state is set to 1.
		Assert.Equal(1, button.maxPinNumber);
		Assert.False(Firing(pin));
		ElectricButtonTouch.electroStatePin = 1;
		Run(1);
		Assert.True(Firing(pin));
		float yaw = mill.transform.eulerAngles.y;
		Run(50);
		// Over 50 frames the mill turns 60 degrees; taking the result modulo 360 keeps the
		// expected yaw in Unity's 0 to 360 range.
		Assert.Equal((yaw + 60f) % 360f, mill.transform.eulerAngles.y, 1);

		// After OnHelpElectricOff, the timed pin no longer fires and the mill no longer turns.
		auto.SendMessage("OnHelpElectricOff");
		mill.SendMessage("OnHelpElectricOff");
		Run(1);
		yaw = mill.transform.eulerAngles.y;
		RunSeconds(5);
		Assert.False(Firing(auto));
		Assert.Equal(yaw, mill.transform.eulerAngles.y);
		NoErrors();
	}

	[Fact]
	public void O7_BoomLightFlashesAndFadesOut()
	{
		GameObject boom = Add("boomLight", typeof(Light), typeof(BoomLight));
		Run(1);
		boom.SendMessage("OnBoomLight");
		// OnBoomLight sets the intensity to 7.5. It must still be above 0 after 20 frames and
		// reach 0 by 22.
		Assert.Equal(7.5f, boom.light.intensity);
		Run(20);
		Assert.True(boom.light.intensity > 0);
		Run(2);
		Assert.Equal(0f, boom.light.intensity);
	}

	[Fact]
	public void O8_CameraLightIsSetPerSceneAndFlashesAndShakesOnOutroBoom()
	{
		Engine.SetLevel("__world1-level1");
		GameObject cam = Scenes.Camera();
		GameObject sun = Add("__Directional light", typeof(Light), typeof(CameraLight));
		Run(1);
		// Level 1 must set the light to 0.42. OnOutroBoom raises it to 0.55 and moves the camera,
		// and both return to their earlier values within five frames.
		Assert.Equal(0.42f, sun.light.intensity);
		Vector3 still = cam.transform.position;
		sun.SendMessage("OnOutroBoom");
		Assert.Equal(0.55f, sun.light.intensity);
		Run(1);
		Assert.NotEqual(still, cam.transform.position);
		Run(4);
		Assert.Equal(still, cam.transform.position);
		Assert.Equal(0.42f, sun.light.intensity);
	}

	[Fact]
	public void O9_ElectroGlowFliesACurveShrinksAndIsDestroyed()
	{
		GameObject glow = Add("electroWorldAnim", typeof(ElectroBlickAnimation));
		glow.transform.position = new Vector3(-3, -1, -6);
		Run(2);
		Vector3 a = glow.transform.position;
		Run(50);
		Assert.NotEqual(a, glow.transform.position);
		// Starting at y = -1, the glow must be at y = -1.4 after 52 frames and destroyed within
		// 200 more.
		Assert.Equal(-1.4f, glow.transform.position.y, 3);
		Run(200);
		Assert.False(glow);
	}

	[Fact]
	public void O10_ClockworkGearsTurnAndSomeStopAtTheFirstLaunch()
	{
		ClockWorldAnim clock = Thing<ClockWorldAnim>("bgClockWorldAnim", Vector3.zero, typeof(ClockWorldAnim));
		Run(50);
		// After 50 frames, gear p4 must stand at 80 degrees and gear p5 at 35; gear p6 must not
		// turn after the first launch.
		Assert.Equal(80f, Find("Clockworld_bg1p4(Clone)").transform.eulerAngles.y, 1);
		Assert.Equal(35f, Find("Clockworld_bg1p5(Clone)").transform.eulerAngles.y, 1);
		Transform p6 = Find("Clockworld_bg1p6(Clone)").transform;
		RocketMove.firstLaunchOn = true;
		float yaw = p6.eulerAngles.y;
		Run(10);
		Assert.Equal(yaw, p6.eulerAngles.y);
	}

	[Fact]
	public void O11_LightFlickersBetweenItsBounds()
	{
		GameObject lamp = Add("lamp", typeof(Light), typeof(lightIntensityMix));
		System.Collections.Generic.HashSet<float> seen = new System.Collections.Generic.HashSet<float>();
		for (int i = 0; i < 100; i++)
		{
			Run(1);
			seen.Add(lamp.light.intensity);
			// Every frame's intensity must stay in 0.1 to 1.5, and 100 frames must give at least
			// 51 distinct values.
			Assert.InRange(lamp.light.intensity, 0.1f, 1.5f);
		}
		Assert.True(seen.Count > 50);
	}

	[Fact]
	public void O12_EmitLifeEndsAfterThreeSecondsAndEmitOnBurstsOnce()
	{
		GameObject life = Add("effect", typeof(EmitLife));
		GameObject burst = Add("burst", typeof(ParticleEmitter), typeof(EmitOn));
		// EmitLife must outlast 140 frames and be gone by 160. EmitOn must have made exactly one
		// burst and left emit off.
		Run(140);
		Assert.True(life);
		Run(20);
		Assert.False(life);
		Assert.False(burst.particleEmitter.emit);
		Assert.Equal(1, Engine.Bursts(burst.particleEmitter));
	}

	[Fact]
	public void S9_CameraMoveRecordsTheStartViewAndCameraScrollSetsVertexLit()
	{
		GameObject cam = Scenes.Camera();
		cam.GetComponent<Camera>().orthographicSize = 6;
		cam.AddComponent<CameraMove>();
		cam.AddComponent<CameraScroll>();
		Run(1);
		Assert.True(CameraMove.RocketOn);
		// The orthographic size of 6 is recorded as StartFieldOfView, and the camera's own
		// position is recorded as StartCamPos.
		Assert.Equal(6f, CameraMove.StartFieldOfView);
		Assert.Equal(cam.transform.position, CameraMove.StartCamPos);
		Assert.Equal(RenderingPath.VertexLit, cam.GetComponent<Camera>().renderingPath);
	}
}
