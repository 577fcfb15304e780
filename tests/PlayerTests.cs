/*
 * Each test starts a scene with given Vault settings, then checks the resulting state through Game
 * lookups and Program.Cameras. The first two tests cover which player prefabs and cameras stay
 * active for one or two players. They also check that Vault's player count follows Vault2 after a
 * frame. The last two cover arriving through a scene changer: where Carl is placed, whether the
 * Entrance audio plays, and which Vault flags are cleared.
 */
using UnityEngine;
using Xunit;

// ActivatePlayer and Vault: which players stay, and where they arrive.
public class PlayerTests
{
	[Fact]
	public void OnePlayerKeepsOnlyTheChosenPrefab()
	{
		Game.Start("MainCorridor", "Vault.player1Name JoanPrefab");
		Assert.True(Game.Find("JoanPrefab").activeSelf);
		Assert.False(Game.Find("CarlPrefab").activeSelf);
		Assert.False(Game.Find("VincentPrefab").activeSelf);
		// Of all the cameras, only Joan's third-person one is expected to remain.
		Assert.Equal("ThirdPersonCameraJoan", Program.Cameras());
	}

	[Fact]
	public void TwoPlayersKeepCarlAndJoanWithoutCarlsCameras()
	{
		Game.Start("MainCorridor", "Vault2.numberOfPlayers 2");
		Assert.True(Game.Find("CarlPrefab").activeSelf);
		Assert.True(Game.Find("JoanPrefab").activeSelf);
		Assert.False(Game.Find("VincentPrefab").activeSelf);
		Assert.False(Game.Find("FirstPersonCameraCarl").activeSelf);
		Assert.False(Game.Find("SecondPersonCameraCarl").activeSelf);
		Assert.False(Game.Find("ThirdPersonCameraCarl").activeSelf);
		Assert.False(Game.Get<ChangeCamera>("CarlPrefab").enabled);
		Assert.Equal("ThirdPersonCameraJoan", Program.Cameras());

		// Vault copies the count from Vault2 every frame.
		Game.Do("set Vault.numberOfPlayers 5", "frames 1");
		// The 5 written here is replaced by Vault2's 2 within one frame.
		Assert.Equal(2, Vault.numberOfPlayers);

		// Both crawl: Joan moves on Vertical, Carl on Vertical1.
		Game.Do("key c", "axis Vertical 1", "axis Vertical1 0.5", "frames 50");
		var joan = Game.At("JoanPrefab").position.z;
		var carl = Game.At("CarlPrefab").position.z;
		// Joan's axis at 1 should carry her further than Carl's at 0.5, and both must have moved
		// forward from zero.
		Assert.True(joan > carl && carl > 0, $"Joan at {joan}, Carl at {carl}");
	}

	[Fact]
	public void SceneChangerPutsThePlayerAtTheDestinationAndStopsTheBirdSong()
	{
		Game.Start("Entrance", "Vault.justTriggeredSceneChanger true", "Vault.justLeftMainCorridor true",
			"Vault.destinationPosition 3 0 4", "Vault.destinationRotation 0 1 0 0");
		Assert.Equal(new Vector3(3, 0, 4), Game.At("CarlPrefab").position);
		// Quaternion (x 0, y 1, z 0, w 0) is a half turn about y, so the yaw reads 180 to three
		// decimals.
		Assert.Equal(180, Game.At("CarlPrefab").eulerAngles.y, 3);
		Assert.False(Game.Get<AudioSource>("Entrance").isPlaying);
		Assert.False(Vault.justTriggeredSceneChanger);
		Assert.False(Vault.justLeftMainCorridor);

		// The flag is cleared, so the next scene leaves the player at the start.
		Game.Do("scene MainCorridor", "frames 1");
		Assert.Equal(Vector3.zero, Game.At("CarlPrefab").position);
	}

	[Fact]
	public void BirdSongPlaysOnOutsideTheEntrance()
	{
		Game.Start("MainCorridor", "Vault.justTriggeredSceneChanger true", "Vault.justLeftMainCorridor true", "Vault.destinationPosition 3 0 4");
		Assert.Equal(new Vector3(3, 0, 4), Game.At("CarlPrefab").position);
		// Unlike in the Entrance scene, the song keeps playing here and the corridor flag stays
		// set.
		Assert.True(Game.Get<AudioSource>("Entrance").isPlaying);
		Assert.True(Vault.justLeftMainCorridor);
	}
}
