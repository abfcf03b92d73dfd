/*
 * Drives the mission controller through level zero by setting the shared ring, kill and success
 * flags and advancing simulated time. Along the way it checks the briefing label, the progress
 * value, which objects appear and the timed blinks. A second test shows that the landing stage
 * follows from the target count alone, and a third builds every level in turn to check its setup.
 * Each test relies on the base class having reset the scene and the static flags first.
 */
using UnityEngine;
using Xunit;

public class MissionTests : SceneTest {
	[Fact]
	public void LevelZeroRunsFromBriefingToLandingAndBlinks () {
		// The mission sets itself up during its first frame, so every check comes after at least
		// one frame has run.
		OtherScripts mission = Program.BuildMission();
		Program.Run(Program.FrameTime);
		Assert.Equal(" take Off and Pass through the rings", mission.otherLabel.text);
		Assert.Equal(1, mission.enemyleft.value);
		// The sprite is still shown at 9.75 s and is gone by 10 s.
		Program.Run(9.75f);
		Assert.True(mission.otherSprit.activeSelf);
		Program.Run(0.25f);
		Assert.False(mission.otherSprit.activeSelf);

		// Raising the ring flag marks a ring pass, which the mission reads on the next frame. Each
		// of the four objectives lowers enemyleft by a quarter: 1, 0.75, 0.5, 0.
		mission.ringTonguaFlag = true;
		Program.Run(Program.FrameTime);
		Assert.StartsWith("Super Job. Now destroy the Air Fighter Plane", mission.otherLabel.text);
		Assert.True(mission.ExciseAir.activeSelf);
		Assert.Equal(0.75f, mission.enemyleft.value);
		Program.Run(5.75f);
		Assert.True(mission.otherSprit.activeSelf);
		Program.Run(0.5f);
		Assert.False(mission.otherSprit.activeSelf);

		GlovalScripts.Denstorny_flag = true;
		Program.Run(Program.FrameTime);
		Assert.Equal("Perfect. Destroy the oil tanker ship", mission.otherLabel.text);
		Assert.True(mission.OilShip.activeSelf);
		Assert.Equal(0.5f, mission.enemyleft.value);

		mission.ringTonguaFlag = true;
		Program.Run(Program.FrameTime);
		Assert.Equal("Great job. Pass through the second ring", mission.otherLabel.text);
		Assert.True(mission.r2.activeSelf);

		GlovalScripts.Denstorny_flag = true;
		Program.Run(Program.FrameTime);
		Assert.Equal(" Nice. Now land it on the aircraft career.", mission.otherLabel.text);
		Assert.True(mission.parkking_up.activeSelf && mission.parkking_down.activeSelf && GlovalScripts.show_label_flag);
		Assert.Equal(0, mission.enemyleft.value);
		// The landing marker's red channel toggles every 0.75 s, from 0 to 1 and back.
		Assert.Equal(0, mission.ChangRuckMaterial.color.r);
		Program.Run(0.75f);
		Assert.Equal(1, mission.ChangRuckMaterial.color.r);
		Program.Run(0.75f);
		Assert.Equal(0, mission.ChangRuckMaterial.color.r);

		// With sound off, success hides the label, stops time and pauses all audio.
		GlovalScripts.soundBool = false;
		GlovalScripts.Levelsuccesflag = true;
		Program.Run(Program.FrameTime);
		Assert.False(mission.otherLabel.gameObject.activeSelf);
		Assert.Equal(0, Time.timeScale);
		Assert.True(AudioListener.pause);
	}

	[Fact]
	public void LevelZeroIsClearedWhenTheSecondRingIsPassedLast () {
		OtherScripts mission = Program.BuildMission();
		Program.Run(Program.FrameTime);
		// Lowering the count to 1 makes this ring pass the last target, so landing follows
		// straight from the first stage.
		mission.LevelTargetCount = 1;
		mission.ringTonguaFlag = true;
		Program.Run(Program.FrameTime);
		Assert.Equal(" Nice. Now land it on the aircraft career.", mission.otherLabel.text);
		Assert.True(mission.parkking_up.activeSelf && mission.ChangRukPlane.activeSelf);
	}

	[Fact]
	public void EachLevelSetsItsTargetsSkyWeatherJetAndFinalObjective () {
		int[] targets = { 4, 5, 4, 5, 4, 8, 8, 13, 8, 16 };
		int[] skies = { 0, 0, 1, 2, 2, 2, 3, 0, 2, 3 };
		for (int level = 0; level < 10; level++) {
			// The loop builds ten missions in one test, so the scene is cleared by hand before
			// each one.
			Host.Clear();
			GlovalScripts.Gv_LevelNum = level;
			// Taking level % 3 cycles the chosen jet, so every jet gets tried.
			swipejhaz.jhazno = level % 3;
			OtherScripts mission = Program.BuildMission();
			Program.Run(Program.FrameTime);
			Assert.Equal(targets[level], mission.LevelTargetCount);
			Assert.True(RenderSettings.skybox == mission.skyboxes[skies[level]]);
			// Each level has a public field named Level_ plus its number, found by reflection.
			Assert.True(((GameObject)typeof(OtherScripts).GetField("Level_" + level).GetValue(mission)).activeSelf);
			Assert.Equal(new[] { level % 3 == 0, level % 3 == 1, level % 3 == 2 },
				new[] { mission.jhass0.activeSelf, mission.jhass1.activeSelf, mission.jhass2.activeSelf });

			// Rain and a lightning loop that plays again after 5 to 9 s.
			bool storm = level == 4 || level == 6 || level == 8;
			Assert.Equal(storm, mission.rain.activeSelf);
			Assert.Equal(storm, mission.lightning1.isPlaying && mission.lightning2.isPlaying);
			if (storm) {
				// Stopping both clips by hand shows that the loop restarts them.
				mission.lightning1.isPlaying = mission.lightning2.isPlaying = false;
				Program.Run(4.75f);
				Assert.False(mission.lightning1.isPlaying);
				Program.Run(4.5f);
				Assert.True(mission.lightning1.isPlaying && mission.lightning2.isPlaying);
			}

			// The final objective appears once, at 1 target left on levels 1 and 5, at 7 on 7 and 9.
			GameObject finalTarget = level == 1 ? mission.lighthouse : level == 5 ? mission.nuclearplant
				: level == 7 ? mission.dummyshipsdestroy : level == 9 ? mission.dummyshipsdestroy10 : null;
			if (finalTarget == null) continue;
			// One kill from 2 or 8 leaves exactly 1 or 7.
			mission.LevelTargetCount = level < 7 ? 2 : 8;
			GlovalScripts.Denstorny_flag = true;
			Program.Run(Program.FrameTime);
			Assert.True(finalTarget.activeSelf);
			Assert.StartsWith("Super Job. Now destroy the", mission.otherLabel.text);
		}
	}
}
