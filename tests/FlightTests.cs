/*
 * Puts the flight, prop and follower scripts into Host's scene and checks the poses, physics
 * state, active flags and console text they produce. Each test builds its objects directly, then
 * advances time with Program.Run, which runs 0.125 s frames until the asked seconds are reached,
 * so Run(1) is 8 frames and later checks sit at the sum of earlier calls. Expected values follow
 * the stub engine: Host.Frame steps rigidbodies before Start and Update, and Destroy takes effect
 * at the end of a frame.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class FlightTests : SceneTest {
	static GameObject Make (string name, Vector3 position) {
		GameObject made = new GameObject(name);
		made.transform.position = position;
		return made;
	}

	[Fact]
	public void AILookFiresAtTheNearestObjectAcrossTagsAndPicksAgainWhenItIsGone () {
		GameObject missile = new GameObject("Missile") { tag = "Missile" };
		GameObject nearBoat = Make("Boat", new Vector3(0, 0, 20));
		nearBoat.tag = "Enemy";
		Make("Ship", new Vector3(0, 0, -50)).tag = "Ship";
		GameObject shooter = Make("AI", new Vector3(0, 0, 0));
		shooter.AddComponent<WeaponController>().WeaponLists = new[] { missile };
		shooter.AddComponent<AILook>().TargetTag = new[] { "Enemy", "Ship" };

		// The Enemy boat is 20 ahead and the Ship 50 behind, so facing +z after two frames means
		// the nearer one was chosen across both tags; Instantiate gives the fired copy its
		// "(Clone)" name.
		Program.Run(2 * Program.FrameTime);
		Assert.True(shooter.transform.forward.z > 0.99f);
		AssertNear(shooter.transform.position, GameObject.Find("Missile(Clone)").transform.position);

		// Destroy only queues the boat, which goes at the end of the next frame; within 3 s the
		// shooter is then expected to face the ship at -z.
		UnityEngine.Object.Destroy(nearBoat);
		Program.Run(3);
		Assert.True(shooter.transform.forward.z < -0.9f);
	}

	[Fact]
	public void SwipeControlTurnsDragsIntoDirectionsAndTiltsTheJet () {
		GameObject jet = new GameObject("Jet Plane");
		Animator animator = jet.AddComponent<Animator>();
		jet.AddComponent<SwipeControl>();
		StringWriter log = new StringWriter(), errors = new StringWriter();
		TextWriter output = Console.Out, error = Console.Error;
		Console.SetOut(log);
		Console.SetError(errors);
		try {
			// Each Drag gives EasyTouch a press frame, a moved frame that starts the swipe and a
			// release frame that ends it with the whole drag, here (-100, 0), which Gesture names
			// Left.
			Program.Drag(-100, 0);
			Assert.True(animator.GetBool("JahaazRotateLeft"));
			// With this flag set, the right drag must still print Right but never give the
			// JahaazRotateRight trigger; the stub Animator keeps every trigger, so the final
			// GetBool tells if it was ever set.
			weelquickOpen.ff = true;
			Program.Drag(100, 0);
			// Down at 50 degrees from the left, then a click-length drag.
			Program.Drag(-64.3f, -76.6f);
			Program.Drag(10, 0);
		} finally {
			Console.SetOut(output);
			Console.SetError(error);
		}
		Assert.False(animator.GetBool("JahaazRotateRight"));
		// Three lines for four drags: the 10-pixel drag is expected to print nothing and log no
		// error.
		Assert.Equal("Left" + Environment.NewLine + "Right" + Environment.NewLine + "Down" + Environment.NewLine, log.ToString());
		Assert.Equal("", errors.ToString());
	}

	[Fact]
	public void ARAFallsToTheWaterThenSkimsLevelAtItsSpeed () {
		GameObject water = new GameObject("Water");
		water.SetActive(false);
		GameObject ara = Make("ARA", new Vector3(0, 10, 0));
		ara.transform.eulerAngles = new Vector3(30, 0, 0);
		ara.AddComponent<Rigidbody>();
		ara.AddComponent<ARA>().AraWater = water;
		Program.Run(1);
		Assert.Equal(2, ara.transform.position.y);
		Assert.Equal(0, ara.transform.eulerAngles.x);
		Assert.True(water.activeSelf);
		// Multiplier 1 expects 230 units per second and 4 expects 600; one 0.125 s frame must move
		// z by speed times the frame, e.g. 28.75 for 230, to 2 decimals.
		foreach (int speed in new[] { 230, 600 }) {
			FlightSystem.speedmultiplier = speed == 600 ? 4 : 1;
			float z = ara.transform.position.z;
			Program.Run(Program.FrameTime);
			Assert.Equal(speed * Program.FrameTime, ara.transform.position.z - z, 2);
		}
	}

	[Fact]
	public void EnemyshipdownTiltsShowsItsEffectsFallsAndIsGone () {
		GameObject ship = Make("Ship", new Vector3(0, 0, 0));
		ship.transform.parent = new GameObject("Fleet").transform;
		Rigidbody body = ship.AddComponent<Rigidbody>();
		body.isKinematic = true;
		GameObject smoke = new GameObject("Smoke"), fire = new GameObject("Fire");
		smoke.SetActive(false);
		fire.SetActive(false);
		Enemyshipdown sink = ship.AddComponent<Enemyshipdown>();
		sink.pat1 = smoke;
		sink.pat2 = fire;
		// Checks fall at 1 s, 4 s, 10 s and 20.25 s in all; at the end the destroyed ship compares
		// equal to null.
		Program.Run(1);
		Assert.True(ship.transform.parent == null);
		Assert.False(smoke.activeSelf);
		Program.Run(3);
		Assert.True(smoke.activeSelf && !fire.activeSelf && body.isKinematic);
		Program.Run(6);
		Assert.True(fire.activeSelf && !body.isKinematic);
		Assert.InRange(ship.transform.eulerAngles.x, 20, 45);
		Program.Run(10.25f);
		Assert.True(ship == null);
	}

	[Fact]
	public void PocBalScriptPushesUpOnceAtSpawn () {
		GameObject ball = new GameObject("Ball");
		Rigidbody body = ball.AddComponent<Rigidbody>();
		ball.AddComponent<PocBalScript>();
		// Host.Frame steps physics before Start and Update, so the lower bound leaves room for one
		// gravity step of 9.81 × 0.125 ≈ 1.23 off a push of at least 20.
		Program.Run(2 * Program.FrameTime);
		float rising = body.velocity.y;
		Assert.InRange(rising, 20 - 9.81f * Program.FrameTime, 70);
		Assert.InRange(body.velocity.x, -20, 20);
		Program.Run(Program.FrameTime);
		Assert.Equal(rising - 9.81f * Program.FrameTime, body.velocity.y, 3);
		Assert.True(ball.transform.position.y > 0);
	}

	[Fact]
	public void RenderersShowByDayOrByNightAndNeedASky () {
		Sky sky = new GameObject("Sky").AddComponent<Sky>();
		GameObject sun = new GameObject("Sun"), moon = new GameObject("Moon");
		// Both objects start inactive, so the added scripts' Awake and OnEnable wait for
		// SetActive(true), after sky is assigned.
		sun.SetActive(false);
		moon.SetActive(false);
		Renderer sunRenderer = sun.AddComponent<Renderer>(), moonRenderer = moon.AddComponent<Renderer>();
		sun.AddComponent<RenderAtDay>().sky = sky;
		moon.AddComponent<RenderAtNight>().sky = sky;
		sun.SetActive(true);
		moon.SetActive(true);
		foreach (float hour in new[] { 12f, 22f }) {
			sky.Hour = hour;
			Program.Run(Program.FrameTime);
			Assert.Equal(hour == 12, sunRenderer.enabled);
			Assert.Equal(hour == 22, moonRenderer.enabled);
		}

		// Console.Error is captured only around AddComponent, so the message must come from the
		// Awake or OnEnable run at once on the active object; the disable is checked a frame
		// later.
		StringWriter errors = new StringWriter();
		TextWriter error = Console.Error;
		Console.SetError(errors);
		GameObject lost = new GameObject("Lost");
		lost.AddComponent<Renderer>();
		RenderAtDay orphan = lost.AddComponent<RenderAtDay>();
		Console.SetError(error);
		Program.Run(Program.FrameTime);
		Assert.False(orphan.enabled);
		Assert.Contains("Sky instance reference not set", errors.ToString());
	}

	[Fact]
	public void ProjectilesAndPropsMoveAndExpire () {
		GameObject plane = Make("Plane", new Vector3(0, 10, 0));
		GameObject bomb = Make("Bomb", new Vector3(0, 10, 0));
		bomb.transform.parent = plane.transform;
		bomb.transform.eulerAngles = new Vector3(90, 0, 0);
		bomb.AddComponent<bombbulldet>();
		GameObject bullet = Make("Bullet", new Vector3(0, 0, 0));
		bullet.AddComponent<bulletMoveJs>();
		GameObject car = Make("Car", new Vector3(0, 0, 0));
		car.AddComponent<carMove>();
		GameObject boat = Make("Boat", new Vector3(0, 0, 0));
		boat.transform.eulerAngles = new Vector3(0, 90, 0);
		Rigidbody boatBody = boat.AddComponent<Rigidbody>();
		boatBody.useGravity = false;
		boat.AddComponent<smallBoat>();

		Program.Run(0.5f);
		plane.transform.position = new Vector3(100, 100, 100);
		Program.Run(0.5f);
		AssertNear(new Vector3(0, -1.25f, 0), bomb.transform.position);
		// Eight 0.125 s steps at speeds rising by 125 from 1125 to 2000 give the bullet 1562.5 on
		// z; the bomb stays at world (0, -1.25, 0) though the plane moved.
		AssertNear(new Vector3(0, 0, 0.125f * (1125 + 1250 + 1375 + 1500 + 1625 + 1750 + 1875 + 2000)), bullet.transform.position);
		AssertNear(new Vector3(0, 0, 10), car.transform.position);
		AssertNear(new Vector3(-8.75f, 0, 0), boat.transform.position);
		Assert.False(boatBody.useGravity);
		Program.Run(0.25f);
		Assert.True(boatBody.useGravity);
		Program.Run(1);
		Assert.True(boat == null && bullet != null);
		Program.Run(8);
		Assert.True(bullet == null);
	}

	[Fact]
	public void FollowersKeepTheirOffsetFaceAndPose () {
		GameObject jet = Make("Jet", new Vector3(10, 20, 30));
		jet.transform.eulerAngles = new Vector3(0, 45, 0);
		camerapos follow = new GameObject("Camera").AddComponent<camerapos>();
		follow.ccpos = jet;
		follow.offsetV = new Vector3(0, 5, -10);
		newT watcher = new GameObject("Watcher").AddComponent<newT>();
		watcher.Target = jet;
		smallboatPos copy = new GameObject("Copy").AddComponent<smallboatPos>();
		copy.btPos = jet;
		// The camera is expected at the jet plus the offset in world axes (30 - 10 = 20 on z, yaw
		// ignored); the watcher at the origin faces the jet, and the copy takes its pose.
		Program.Run(Program.FrameTime);
		AssertNear(new Vector3(10, 25, 20), follow.transform.position);
		AssertNear(new Vector3(10, 20, 30).normalized, watcher.transform.forward);
		AssertNear(jet.transform.position, copy.transform.position);
		AssertNear(jet.transform.forward, copy.transform.forward);
	}
}
