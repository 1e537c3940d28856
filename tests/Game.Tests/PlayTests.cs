/*
 * Plays the movable pieces of a level with simulated pointer input and checks positions, angles,
 * names and sounds. The pieces are the zippo, aimed and launched rockets, the fuse and flight,
 * collisions, rails, rotaters, prisms, reflectors and cogwheels. Each test loads __world1-level7
 * with Game, adds the piece with Host helpers, then drives it with Press, MoveTo, Release and
 * Click or sends collision messages directly. Zippo builds a filled FireMove object, and Yaw reads
 * the y Euler angle. Flying places a Rocket, runs a frame and sends OnSparcleFireEnd; the tests
 * then treat that rocket as flying.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class PlayTests : Host
{
	static FireMove Zippo()
	{
		GameObject zippo = Add("ZippoAnimated", typeof(MeshRenderer), typeof(BoxCollider), typeof(AudioSource), typeof(FireMove));
		return Fill(zippo.GetComponent<FireMove>());
	}

	static float Yaw(GameObject go) { return go.transform.eulerAngles.y; }

	[Fact]
	public void G1_ZippoLiftsOpensFollowsStrikesAndGoesHomeUntilLocked()
	{
		Launched();
		Game("__world1-level7");
		GameObject zippo = Zippo().gameObject;
		Run(1);
		Vector3 home = zippo.transform.position;
		Press(home);
		// Pressing lifts the zippo to y = 3. The drag then carries it 2 in x and 1 in z, with a
		// fire child attached.
		Assert.Equal(3f, zippo.transform.position.y);
		MoveTo(home + new Vector3(2, 0, 1), 8);
		Assert.Equal(home.x + 2, zippo.transform.position.x, 3);
		Assert.Equal(home.z + 1, zippo.transform.position.z, 3);
		Assert.Contains(All(), go => go.name == "fire(Clone)" && go.transform.parent == zippo.transform);
		Release();
		Run(3);
		// Three frames after release it is at y = 1.1. Sixty frames later it is back home with no
		// fire child.
		Assert.Equal(1.1f, zippo.transform.position.y, 3);
		Run(60);
		Assert.Equal(home, zippo.transform.position);
		Assert.DoesNotContain(All(), go => go.name == "fire(Clone)" && go.transform.parent == zippo.transform);

		// After OnZippoLock, a press must leave the zippo where it is.
		zippo.SendMessage("OnZippoLock");
		Run(1);
		Press(home);
		Assert.Equal(home, zippo.transform.position);
		NoErrors();
	}

	[Fact]
	public void G2_AimHandleLiftsTheRocketAndItsNoseFollowsThePointer()
	{
		Launched();
		Game("__world1-level7");
		GameObject rocket = Rocket("Rocket", new Vector3(2, 0, 0));
		Run(1);
		// The press at (3.3, 0.3) is beside the rocket at (2, 0, 0), not on it, and lifts the
		// rocket to y = 3.
		Press(new Vector3(3.3f, 0, 0.3f));
		Assert.Equal(3f, rocket.transform.position.y);
		MoveTo(new Vector3(3, 0, 0));
		// The nose points at the pointer as seen from the rocket: +x gives 90 degrees, +z gives 0
		// and -x gives 270. Release keeps the last angle and sets the rocket down.
		Assert.Equal(90f, Yaw(rocket), 2);
		MoveTo(new Vector3(2, 0, 1));
		Assert.Equal(0f, Yaw(rocket) % 360f, 2);
		MoveTo(new Vector3(1, 0, 0));
		Assert.Equal(270f, Yaw(rocket), 2);
		Release();
		Assert.Equal(0f, rocket.transform.position.y);
		Assert.Equal(270f, Yaw(rocket), 2);
		NoErrors();
	}

	[Fact]
	public void G3_LaunchedRocketFlipsOnATapAndAutoRocketSpins()
	{
		Launched();
		Game("__world1-level7");
		GameObject launched = Rocket("RocketLaunched", new Vector3(2, 0, 0), 30);
		GameObject auto = Rocket("RocketAuto", new Vector3(-3, 0, 0));
		Run(1);
		float autoYaw = Yaw(auto);
		Click(launched.transform.position);
		// A tap adds 180 to the launched rocket's 30 degrees, giving 210.
		Assert.Equal(210f, Yaw(launched), 2);
		Run(50);
		// Over 50 frames the auto rocket must gain 90 + 2 * 1.8 = 93.6 degrees.
		Assert.Equal((autoYaw + 90f + 2 * 1.8f) % 360f, Yaw(auto), 1);
		NoErrors();
	}

	[Fact]
	public void G4_FuseLightsThenTheRocketLaunchesAndSpeedsUpAlongItsNose()
	{
		Launched();
		ButtonsTouch hud = Game("__world1-level7");
		Zippo();
		GameObject rocket = Rocket("Rocket", new Vector3(0, 0, -2));
		ParticleEmitter flame = rocket.transform.FindChild("RocketFire").GetComponent<ParticleEmitter>();
		Run(1);
		// OnParticleCollision lights the fuse. The rocket is still called Rocket with its flame
		// off after 10 frames, and it is launched as RocketL by 12.
		rocket.SendMessage("OnParticleCollision");
		Run(10);
		Assert.Equal("Rocket", rocket.name);
		Assert.False(flame.emit);
		Run(2);
		Assert.Equal("RocketL", rocket.name);
		Assert.True(RocketMove.firstLaunchOn);
		Assert.True(flame.emit);
		Assert.Contains("rocketFlying", Played(hud.gameObject));
		float z0 = rocket.transform.position.z;
		Run(1);
		float z1 = rocket.transform.position.z;
		Run(1);
		float z2 = rocket.transform.position.z;
		// Three positions one frame apart show z rising with a growing step, so the rocket speeds
		// up along its nose at yaw 0 while x stays at 0.
		Assert.True(z2 - z1 > z1 - z0 && z1 > z0);
		Assert.Equal(0f, rocket.transform.position.x, 3);
		NoErrors();
	}

	static GameObject Flying(float x)
	{
		GameObject rocket = Rocket("Rocket", new Vector3(x, 0, -3));
		Run(1);
		rocket.SendMessage("OnSparcleFireEnd");
		return rocket;
	}

	[Fact]
	public void G5_FlyingRocketLaunchesIdleOnesHitsBombsAndStarsExplodesOnEdgesAndTurnsOnPrisms()
	{
		Launched();
		Game("__world1-level7");
		GameObject idle = Rocket("RocketLaunched", new Vector3(0, 0, 0));
		GameObject flying = Flying(0);
		// Both sides of the contact are sent. The idle rocket must be launched, and the flying one
		// destroyed with an explosion.
		flying.SendMessage("OnTriggerEnter", idle.GetComponent<BoxCollider>());
		idle.SendMessage("OnTriggerEnter", flying.GetComponent<BoxCollider>());
		Run(1);
		Assert.Equal("RocketL", idle.name);
		Assert.False(flying);
		Assert.NotNull(Find("explosionPNG(Clone)"));

		GameObject rocket = Flying(4);
		Listener bomb = Add("Bomb", typeof(Listener)).GetComponent<Listener>();
		bomb.tag = "Bomb";
		Listener star = Add("Bonus", typeof(Listener), typeof(BoxCollider)).GetComponent<Listener>();
		star.tag = "Bonus";
		rocket.SendMessage("OnTriggerEnter", bomb.gameObject.AddComponent<BoxCollider>());
		rocket.SendMessage("OnTriggerEnter", star.GetComponent<BoxCollider>());
		// A flying rocket must send OnBomb to a Bomb-tagged object and OnActive to a Bonus-tagged
		// one; an EdgeBlock destroys the rocket within a frame.
		Assert.Equal(new[] { "OnBomb" }, bomb.heard);
		Assert.Equal(new[] { "OnActive" }, star.heard);
		GameObject edge = Add("Edge", typeof(BoxCollider));
		edge.tag = "EdgeBlock";
		rocket.SendMessage("OnTriggerEnter", edge.GetComponent<BoxCollider>());
		Run(1);
		Assert.False(rocket);

		rocket = Flying(-4);
		GameObject prism = Add("Prism", typeof(BoxCollider));
		prism.tag = "Reflector";
		prism.transform.position = new Vector3(-4, 0, 2);
		Run(2);
		rocket.SendMessage("OnTriggerEnter", prism.GetComponent<BoxCollider>());
		// A Reflector 2 ahead of the rocket must turn it to 180 degrees.
		Assert.Equal(180f, Yaw(rocket), 2);
	}

	[Fact]
	public void G6_RailPlacesItsRocketAndADragSlidesItToTheRailEnds()
	{
		Launched();
		Game("__world1-level7");
		foreach (string path in new[] { "RailGO_long", "RailGO_stop" }) Engine.Resource(path, Scenes.Blank(path));
		// On start the rail's name loses its last part, becoming Rail-2-A-1. The rail must place a
		// rocket named RocketRailAuto1 at the rail's own position.
		GameObject rail = Add("Rail-2-A-1-0", typeof(MeshRenderer), typeof(BoxCollider), typeof(RailObjectMove));
		rail.transform.position = new Vector3(1, 0, -2);
		RailObjectMove move = Fill(rail.GetComponent<RailObjectMove>());
		move.Rocket3D.AddComponent<BoxCollider>();
		move.RailAudio.AddComponent<AudioSource>();
		GameObject end = Add("rail_end", typeof(MeshRenderer));
		end.transform.parent = rail.transform;
		// The rail_end child sits 0.5 to the rail's left.
		end.transform.localPosition = new Vector3(-0.5f, 0, 0);
		Run(1);
		Assert.Equal("Rail-2-A-1", rail.name);
		GameObject rocket = Find("RocketRailAuto1");
		Assert.Equal(new Vector3(1, 0, -2), rocket.transform.position);
		Press(rocket.transform.position);
		Assert.Equal(1f, rocket.transform.position.y);
		MoveTo(new Vector3(-3, 0, -2), 3);
		// Dragging far either way clamps x to 1 - 0.174 minus or plus 0.2637, that is 0.5623 or
		// 1.0897. Meanwhile y stays at 1 while held and z stays at -2.
		Assert.Equal(1 - 0.174f - 0.2637f, rocket.transform.position.x, 3);
		Assert.Equal(1f, rocket.transform.position.y);
		MoveTo(new Vector3(5, 0, -2), 3);
		Assert.Equal(1 - 0.174f + 0.2637f, rocket.transform.position.x, 3);
		Assert.Equal(-2f, rocket.transform.position.z, 3);
		Release();
		Assert.Equal(0f, rocket.transform.position.y);
		NoErrors();
	}

	[Fact]
	public void G7_RotaterHoldsTwoRocketsAndTurnsThePairWhenOneIsDragged()
	{
		Launched();
		Game("__world1-level7");
		GameObject rotater = Add("Rotater", typeof(MeshRenderer), typeof(RotaterMove));
		rotater.tag = "RotaterTag";
		RotaterMove move = Fill(rotater.GetComponent<RotaterMove>());
		move.rocket = RocketPrefab("RocketR");
		move.RotaterAudio.AddComponent<AudioSource>();
		Run(2);
		GameObject r1 = Find("RocketR1"), r2 = Find("RocketR2");
		// The rotater places its two rockets 1.7 either side along z and renames itself
		// RotaterFull.
		Assert.Equal(new Vector3(0, 0, 1.7f), r1.transform.position);
		Assert.Equal(new Vector3(0, 0, -1.7f), r2.transform.position);
		Assert.Equal("RotaterFull", rotater.name);
		Press(r1.transform.position);
		// Dragging RocketR1 from (0, 0, 1.7) to (1.7, 0, 0) must turn the pair 90 degrees, which
		// takes RocketR2 to x = -1.7.
		MoveTo(new Vector3(1.7f, 0, 0), 2);
		Release();
		Assert.Equal(90f, Yaw(rotater), 2);
		Assert.Equal(new Vector3(1.7f, 0, 0).x, r1.transform.position.x, 3);
		Assert.Equal(-1.7f, r2.transform.position.x, 3);
		NoErrors();
	}

	[Fact]
	public void G8_PrismLiftsFollowsThePointerSetsDownAndSquashesOnAHit()
	{
		Launched();
		ButtonsTouch hud = Game("__world1-level7");
		GameObject prism = Add("Prism", typeof(MeshRenderer), typeof(MeshCollider), typeof(Rigidbody), typeof(RotaterMove));
		prism.tag = "Reflector";
		prism.transform.position = new Vector3(2, 0, -2);
		Fill(prism.GetComponent<RotaterMove>());
		Run(1);
		Press(prism.transform.position);
		// A press lifts the prism to y = 2. The drag sets its x and z, and release sets it back to
		// y = 0.
		Assert.Equal(2f, prism.transform.position.y);
		MoveTo(new Vector3(3, 0, -1), 2);
		Assert.Equal(3f, prism.transform.position.x, 3);
		Assert.Equal(-1f, prism.transform.position.z, 3);
		Release();
		Run(1);
		Assert.Equal(0f, prism.transform.position.y);
		prism.SendMessage("OnPrismAnim");
		Run(1);
		// OnPrismAnim changes the scale for a few frames. The scale is back to 1 within nine
		// frames, and prismActive has been played.
		Assert.NotEqual(new Vector3(1, 1, 1), prism.transform.localScale);
		Run(8);
		Assert.Equal(new Vector3(1, 1, 1), prism.transform.localScale);
		Assert.Equal(new[] { "prismActive" }, Played(hud.gameObject));
		NoErrors();
	}

	[Fact]
	public void G9_ReflectorSwingsAroundItsOtherHandle()
	{
		Launched();
		Game("__world1-level7");
		GameObject reflector = Add("Reflector", typeof(ReflectorRotate));
		reflector.transform.eulerAngles = new Vector3(0, 90, 0);
		foreach (int i in new[] { 1, 2 })
		{
			GameObject handle = Add("ReflectorHandle" + i, typeof(BoxCollider));
			handle.transform.parent = reflector.transform;
			// With the reflector's yaw at 90 degrees, local z = 1 and -1 put handle 1 at (1, 0, 0)
			// and handle 2 at (-1, 0, 0), so the press grabs handle 1.
			handle.transform.localPosition = new Vector3(0, 0, i == 1 ? 1 : -1);
			handle.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
		}
		Run(1);
		Press(new Vector3(1, 0, 0));
		MoveTo(new Vector3(-1, 0, 2), 2);
		Release();
		// Handle 2 stays at (-1, 0, 0) as the pivot. Handle 1 reaches (-1, 0, 2), so the centre is
		// (-1, 0, 1) and the yaw is 0.
		Assert.Equal(0f, Yaw(reflector) % 360f, 2);
		Assert.Equal(new Vector3(-1, 0, 1), reflector.transform.position);
		Assert.Equal(new Vector3(-1, 0, 0), reflector.transform.FindChild("ReflectorHandle2").position);
	}

	[Fact]
	public void G10_CogwheelTurnsByTheAngleItsHandleSweeps()
	{
		Launched();
		Game("__world1-level7");
		GameObject wheel = Add("Cogwheel");
		GameObject handle = Add("Handle", typeof(BoxCollider), typeof(CogwheelRotate));
		handle.transform.parent = wheel.transform;
		// The handle sits 2 to the +x of the wheel's centre at the origin.
		handle.transform.localPosition = new Vector3(2, 0, 0);
		Run(1);
		Press(handle.transform.position);
		MoveTo(new Vector3(0, 0, 2), 2);
		Release();
		// Sweeping the handle from +x to +z turns the wheel to 270 degrees, and the handle follows
		// to (0, 0, 2).
		Assert.Equal(270f, Yaw(wheel), 2);
		Assert.Equal(0f, handle.transform.position.x, 3);
		Assert.Equal(2f, handle.transform.position.z, 3);
		// a press and a release in frames with no fixed step are seen all the same
		Engine.MouseDown();
		Engine.Frame(0);
		MoveTo(new Vector3(-2, 0, 0), 2);
		Engine.MouseUp();
		Engine.Frame(0);
		MoveTo(new Vector3(0, 0, -2), 2);
		// The two further sweeps, to -x and then to -z, bring the total to 180 degrees.
		Assert.Equal(180f, Yaw(wheel), 2);
	}

	[Fact]
	public void G11_RocketFlameStartsOnlyWhenTheRocketMoves()
	{
		Launched();
		Game("__world1-level7");
		GameObject rocket = Rocket("RocketAuto", new Vector3(0, 0, 0));
		ParticleEmitter flame = rocket.transform.FindChild("RocketFire").GetComponent<ParticleEmitter>();
		Run(1);
		// A placed RocketAuto keeps its flame off until OnStart.
		Assert.False(flame.emit);
		rocket.SendMessage("OnStart");
		Assert.True(flame.emit);
	}
}
