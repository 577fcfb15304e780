/*
 * Scene tests for camera switching, tilt, compass placement, the follow camera and mouse look,
 * driven by typed lines through Game, which resets the game's static fields before each scene.
 * Every check reads the cameras or transforms after whole frames, because the view and camera
 * changes are applied in later frames than the input that causes them. Tilt is checked as the x
 * component of the first person camera's local quaternion, not as an angle in degrees.
 */
using UnityEngine;
using Xunit;

// ChangeCamera, ChangeCameraCrawlVersion, the follow camera and mouse look.
public class CameraTests
{
	/// <summary>
	/// Key 2 leaves Carl in first person here, unlike Joan at the end of the crawl test, where it
	/// brings up her second person camera.
	/// </summary>
	[Fact]
	public void KeysOneAndThreeSwitchTheView()
	{
		Game.Start("MainCorridor");
		Assert.Equal("ThirdPersonCameraCarl", Program.Cameras());
		// The view changes at the end of the frame the key goes down, the cameras in the next one.
		Game.Do("key 1", "frames 1");
		Assert.Equal("FirstPersonCameraCarl", Program.Cameras());
		Assert.Equal(600, Game.Get<Camera>("FirstPersonCameraCarl").farClipPlane);
		Game.Do("key 2", "frames 1");
		Assert.Equal("FirstPersonCameraCarl", Program.Cameras());
		Game.Do("key 3", "frames 1");
		Assert.Equal("ThirdPersonCameraCarl", Program.Cameras());
	}

	[Fact]
	public void CompassIsShownPinnedAndHiddenLevelled()
	{
		// The 0.25 tilt seen with the compass shown is the same value the tilt test reaches as its
		// page down limit, so showing the compass pins the camera at that limit; hiding it levels
		// the camera back to 0.
		Game.Start("MainCorridor", "Vault.compassActivated true");
		Assert.True(Game.Find("Suunto").activeSelf);
		Assert.Equal(278.5f, Game.At("Compass").eulerAngles.y, 3);
		Assert.Equal(0.25f, Game.At("FirstPersonCameraCarl").localRotation.x);
		Game.Do("set Vault.compassActivated false", "frames 1");
		Assert.False(Game.Find("Suunto").activeSelf);
		Assert.Equal(0, Game.At("FirstPersonCameraCarl").localRotation.x);
	}

	[Fact]
	public void CrawlZoneForcesFirstPersonAndHoldsIt()
	{
		// Both flags are set before the scene loads; one frame is enough to force first person and
		// clear the entering flag, while the in zone flag keeps key 3 from taking effect.
		Game.Start("MainCorridor", "Vault.enteringCrawlZone true", "Vault.inCrawlZone true");
		Game.Do("frames 1");
		Assert.Equal("FirstPersonCameraCarl", Program.Cameras());
		Assert.False(Vault.enteringCrawlZone);
		Game.Do("key 3", "frames 1");
		Assert.Equal("FirstPersonCameraCarl", Program.Cameras());
		Game.Do("set Vault.exitingCrawlZone true", "frames 2");
		Assert.Equal("ThirdPersonCameraCarl", Program.Cameras());
	}

	[Fact]
	public void TiltKeysStepAndStopAtTheirLimitsInFirstPersonOnly()
	{
		Game.Start("MainCorridor");
		// In third person page up changes nothing. In first person 10 counts give -0.01, o for 700
		// counts stops at -0.6, and page down for 900 counts stops at 0.25, so each key runs into
		// its own limit.
		Game.Do("key page up 10");
		Assert.Equal(0, Game.At("FirstPersonCameraCarl").localRotation.x);
		Game.Do("key 1", "frames 1", "key page up 10");
		Assert.Equal(-0.01f, Game.At("FirstPersonCameraCarl").localRotation.x, 4);
		Game.Do("key o 700");
		Assert.Equal(-0.6f, Game.At("FirstPersonCameraCarl").localRotation.x);
		Game.Do("key page down 900");
		Assert.Equal(0.25f, Game.At("FirstPersonCameraCarl").localRotation.x);
	}

	[Fact]
	public void CrawlCamerasAndCompassFollowJoansPose()
	{
		Game.Start("MainCorridor", "Vault.player1Name JoanPrefab", "Vault.compassActivated true");
		var first = Game.At("FirstPersonCameraJoan");
		// Suunto's local position is checked in each pose, stepping down with c and returning to
		// 0, 1.2, 0.5 once space three times brings her back upright.
		Assert.Equal(new Vector3(0, 1.2f, 0.5f), Game.At("JoanPrefab/Suunto").localPosition);

		Game.Do("key c", "frames 1");
		Assert.Equal(new Vector3(0, 0.7f, 0.4f), first.localPosition);
		Assert.Equal(new Vector3(0, 0.7f, 1.5f), Game.At("SecondPersonCameraJoan").localPosition);
		Assert.Equal(0.7f, Game.At("JoanPrefab/ThirdPersonCameraTarget").localPosition.y);
		Assert.Equal(new Vector3(0, 0.11f, 1.4f), Game.At("JoanPrefab/Suunto").localPosition);

		Game.Do("key c", "frames 1");
		Assert.Equal(new Vector3(0, 0.45f, 0.49f), first.localPosition);
		// The far clip plane is 25 in the pose reached by two presses of c and back to 600
		// upright.
		Assert.Equal(25, Game.Get<Camera>("FirstPersonCameraJoan").farClipPlane);
		Assert.Equal(new Vector3(0, 0.01f, 1.2f), Game.At("JoanPrefab/Suunto").localPosition);

		Game.Do("key c", "frames 1");
		Assert.Equal(new Vector3(0, 0.35f, 0.4f), first.localPosition);
		Assert.Equal(0, Game.At("ThirdPersonCameraJoan").localPosition.y);
		Assert.Equal(new Vector3(0, -0.03f, 1.2f), Game.At("JoanPrefab/Suunto").localPosition);

		Game.Do("key space", "key space", "key space", "frames 1");
		Assert.Equal(new Vector3(0, 1.6f, 0.2f), first.localPosition);
		Assert.Equal(600, Game.Get<Camera>("FirstPersonCameraJoan").farClipPlane);
		Assert.Equal(new Vector3(0, 1.2f, 0.5f), Game.At("JoanPrefab/Suunto").localPosition);

		Game.Do("key 2", "frames 1");
		Assert.Equal("SecondPersonCameraJoan", Program.Cameras());
	}

	[Fact]
	public void FollowCameraStopsAtTheWallAndComesCloseInATightSpot()
	{
		Game.Start("MainCorridor");
		var camera = Game.At("ThirdPersonCameraCarl");
		// Facing forward, the camera sits 2 m behind him at 1.4 m high; in a tight spot it comes
		// in to 1 m.
		AssertNear(new Vector3(0, 1.4f, -2), camera.position);
		Game.Do("set Vault.inTightSpot true", "frames 1");
		AssertNear(new Vector3(0, 1.4f, -1), camera.position);

		// Turned round with the menu's Left button, the camera comes behind him in open space.
		Game.Do("set Vault.inTightSpot false", "click 380 35 90");
		Assert.Equal(180, Game.At("CarlPrefab").eulerAngles.y, 2);
		// After the 180 degree turn it sits 3 m away, farther than it could get at the start.
		AssertNear(new Vector3(0, 1.4f, 3), camera.position);

		// Out of the upright pose it keeps 2.5 m.
		Game.Do("key c", "frames 1");
		AssertNear(new Vector3(0, 1.4f, 2.5f), camera.position);
	}

	[Fact]
	public void MouseTurnsThePlayerAndTiltsTheCameraWithinItsLimits()
	{
		Game.Start("MainCorridor", "Vault.player1Name VincentPrefab");
		// Ten frames at Mouse X 1 turn him 20 degrees, 2 degrees a frame.
		Game.Do("axis Mouse X 1", "frames 10", "axis Mouse X 0");
		Assert.Equal(20, Game.At("VincentPrefab").eulerAngles.y, 3);
		// The values 70 and 290, which is -70 in 0 to 360 form, are the tilt limits reached in
		// each direction.
		Game.Do("axis Mouse Y -1", "frames 40");
		Assert.Equal(70, Game.At("FirstPersonCameraVincent").localEulerAngles.x, 3);
		Game.Do("axis Mouse Y 1", "frames 80");
		Assert.Equal(290, Game.At("FirstPersonCameraVincent").localEulerAngles.x, 3);
	}

	/// <summary>
	/// The tolerance is 0.001 on the length of the difference vector, not on each component.
	/// </summary>
	static void AssertNear(Vector3 expected, Vector3 actual) => Assert.True((expected - actual).magnitude < 0.001f, $"expected {expected}, was {actual}");
}
