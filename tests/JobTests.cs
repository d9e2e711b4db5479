/*
 * Drives a fresh Example through Run and checks the camera follow, the HUD clock and the time-up
 * buttons against fixed frame times.
 */
using UnityEngine;
using Xunit;

public class JobTests
{
	/// <summary>
	/// xUnit builds a new instance for each test, so this constructor resets the static Time and
	/// Application state every time.
	/// </summary>
	readonly Example level = new ();

	[Fact]
	public void CameraSettlesBehindTargetFacesItAndStaysWithoutOne ()
	{
		Transform camera = level.cam.transform, target = level.cam.target = new GameObject ().AddComponent<Transform> ();
		target.eulerAngles.y = 90;
		level.Run (0.1f, 100, null);
		Assert.Equal (90, camera.eulerAngles.y, 2);
		target.gameObject.AddComponent<Rigidbody> ().worldCenterOfMass = new (0, 10, 0);
		level.Run (0.1f, 1, null);
		// 323.13 is -36.87 degrees wrapped into 0..360 by Degrees, since LookAt gives a negative
		// pitch for a point above the camera.
		Assert.Equal (323.13, camera.eulerAngles.x, 2);
		level.cam.target = null;
		level.Run (0.1f, 1, null);
		Assert.Equal (-10, camera.position.x, 2);
	}

	[Fact]
	public void HudShowsTimeLeft ()
	{
		level.Run (0.27f, 1, null);
		// 0.27 s taken from two minutes leaves 1:59.73.
		Assert.Equal ("01:59:73", level.hud.Timer.text);
	}

	[Theory]
	[InlineData (100, null, 0)]
	[InlineData (520, 1, 1)]
	[InlineData (305, 0, 1)]
	public void TimeUpFreezesGameAndButtonsLoadLevelAndRunTime (float x, int? levelAsked, int timeScale)
	{
		level.Run (121, 1, (x, 380));
		Assert.Equal ("00:00:00", level.hud.Timer.text);
		Assert.Equal (timeScale, Time.timeScale);
		Assert.Equal (levelAsked, Application.levelAsked);
		Assert.Equal (levelAsked != null, level.hud.audio.started != null);
	}
}
