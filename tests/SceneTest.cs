using UnityEngine;
using Xunit;

// The engine stand-in is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts on an empty scene, with the shared statics as a new run has them.
public abstract class SceneTest {
	protected SceneTest () {
		Host.Clear();
		GlovalScripts.Gv_LevelNum = 0;
		GlovalScripts.Denstorny_flag = GlovalScripts.Levelsuccesflag = false;
		GlovalScripts.soundBool = true;
		weelquickOpen.ff = weelquickOpen.weel_landing_anable_flag = false;
		FlightSystem.speedmultiplier = 1;
	}

	protected static void AssertNear (Vector3 expected, Vector3 actual) {
		Assert.Equal(expected.x, actual.x, 2);
		Assert.Equal(expected.y, actual.y, 2);
		Assert.Equal(expected.z, actual.z, 2);
	}
}
