/*
 * Scene tests for the three locomotion scripts, read through the Animator's float parameters, the
 * player's transform, Vault3's pose fields and the collider sizes. Positions and angles follow
 * from input held for a number of counts; the rates worked out below come from the asserted
 * values. Every test starts in MainCorridor, all but one directly; Carl is the player unless
 * Vault.player1Name picks Vincent or Joan.
 */
using UnityEngine;
using Xunit;

// The three locomotion scripts: walking and flying, and crawling with a Rigidbody or a CharacterController.
public class LocomotionTests
{
	/// <summary>
	/// Reads a float parameter that the scripts write into the player's Animator, such as Speed,
	/// Direction, Run or pose.
	/// </summary>
	static float Parameter(string player, string name) => Game.Get<Animator>(player).GetFloat(name);

	[Fact]
	public void AxesDriveSpeedDirectionAndRun()
	{
		Game.Start("MainCorridor", "Vault.player1Name VincentPrefab");
		Game.Do("axis Vertical 1", "axis Horizontal 0.5", "frames 1");
		Assert.Equal(1, Parameter("VincentPrefab", "Speed"));
		Assert.Equal(0.5f, Parameter("VincentPrefab", "Direction"));
		// Run climbs to 0.5 over 10 counts with shift held and falls back to 0 in 10 frames
		// without it, 0.05 per step each way.
		Game.Do("key left shift 10");
		Assert.Equal(0.5f, Parameter("VincentPrefab", "Run"), 4);
		Game.Do("frames 10");
		Assert.Equal(0, Parameter("VincentPrefab", "Run"), 4);
	}

	[Fact]
	public void SecondPlayerTakesItsOwnAxes()
	{
		// The count is read when the script starts, with the first frame of the scene.
		Game.Start("Credits", "Vault.player1Name VincentPrefab");
		// The count is set after the scene change and before the first frame, so the script still
		// reads 2; Speed then comes from Vertical1, 0.25, and not from Vertical, 1.
		Game.Do("scene MainCorridor", "set Vault2.numberOfPlayers 2", "axis Vertical 1", "axis Vertical1 0.25", "axis Horizontal1 -1", "frames 1");
		Assert.Equal(0.25f, Parameter("VincentPrefab", "Speed"));
		Assert.Equal(-1, Parameter("VincentPrefab", "Direction"));
	}

	[Fact]
	public void ShiftFTogglesFlyingWithItsMoves()
	{
		Game.Start("MainCorridor", "Vault.player1Name VincentPrefab");
		var vincent = Game.At("VincentPrefab");
		Game.Do("key w 50");
		Assert.Equal(Vector3.zero, vincent.position);
		Game.Do("key left shift+f");
		Assert.False(Game.Get<Animator>("VincentPrefab").enabled);
		// Worked trace: w for 50 counts gives 1 m, e for 50 counts 1 m up, and shift with w gives
		// 4 m in 10 counts, so z reaches 5 and y reaches 1.
		Game.Do("key w 50", "key e 50", "key left shift+w 10");
		Assert.Equal(5, vincent.position.z, 3);
		Assert.Equal(1, vincent.position.y, 3);
		// The up arrow flies forward; the down arrow flies back and down, without turning.
		Game.Do("key up 50", "key down 50", "key down 50");
		// From z 5, y 1: up moves to z 6, then each down press takes 1 m back and 1 m down, ending
		// at z 4, y -1.
		Assert.Equal(4, vincent.position.z, 3);
		Assert.Equal(-1, vincent.position.y, 3);
		Assert.Equal(0, vincent.eulerAngles.y, 3);
		Game.Do("key d 50");
		Assert.Equal(20, vincent.eulerAngles.y, 3);
		// d for 50 counts turns 20 degrees; with shift, a for 50 counts turns 80 degrees the other
		// way, from 20 to -60, which reads as 300.
		Game.Do("key left shift+a 50");
		Assert.Equal(300, vincent.eulerAngles.y, 3);
		Game.Do("key left shift+f");
		Assert.True(Game.Get<Animator>("VincentPrefab").enabled);
	}

	[Fact]
	public void LeftAndRightButtonsTurnTheWalker()
	{
		Game.Start("MainCorridor", "Vault.player1Name VincentPrefab");
		Assert.True(Game.Shows("Left"));
		// Each button turns 0.8 degrees a count: 50 counts left give -40, which reads as 320, and
		// 25 counts right give back 20, reaching 340.
		Game.Do("click 497 620 50");
		Assert.Equal(320, Game.At("VincentPrefab").eulerAngles.y, 3);
		Game.Do("click 587 620 25");
		Assert.Equal(340, Game.At("VincentPrefab").eulerAngles.y, 3);
	}

	[Fact]
	public void CAndSpaceStepThePoseAndTheCapsule()
	{
		Game.Start("MainCorridor");
		var capsule = Game.Get<CapsuleCollider>("CarlPrefab");
		Game.Do("key c");
		Assert.Equal(2, Vault3.pose);
		Assert.True(Vault3.justChangedPose);
		// The centre is always half the height (1.044 and 0.522, 0.81 and 0.405), so the bottom of
		// the collider box stays at the feet.
		Assert.Equal(1.044f, capsule.height, 4);
		Assert.Equal(0.522f, capsule.center.y, 4);
		Game.Do("key c", "key c", "key c");
		// Pose counts down from 3 upright to 0 prone, one step for each c, and space raises it one
		// step.
		Assert.Equal(0, Vault3.pose);
		Assert.Equal(0.18f, capsule.height, 4);
		Assert.Equal(0, Parameter("CarlPrefab", "pose"));
		Game.Do("key space");
		Assert.Equal(1, Vault3.pose);
		Assert.Equal(0.81f, capsule.height, 4);
	}

	[Fact]
	public void LowCeilingKeepsThePoseDownAndOpenSpaceBringsItUp()
	{
		Game.Start("MainCorridor");
		var carl = Game.At("CarlPrefab");
		Game.Do("key c", "key c", "axis Vertical 1", "frames 100");
		// In pose 1 he moves 0.02 m a frame, 2 m in 100 frames; prone, in the test below, he moves
		// half that.
		Assert.Equal(2, carl.position.z, 3);
		Assert.Equal(1, Vault3.pose);
		// Crouched, forward input does not move him; after the wait the ceiling takes him down again.
		Game.Do("key space", "frames 149");
		// The pose holds at 2 for 149 frames after space and drops back to 1 within 2 more, about
		// 150 frames of 0.02 s.
		Assert.Equal(2, Vault3.pose);
		Assert.Equal(2, carl.position.z, 3);
		Game.Do("frames 2");
		Assert.Equal(1, Vault3.pose);
		Game.Do("axis Vertical -1", "frames 50");
		Assert.Equal(1, Vault3.pose);
		Game.Do("frames 20");
		Assert.Equal(3, Vault3.pose);
		Assert.Equal(1.8f, Game.Get<CapsuleCollider>("CarlPrefab").height);
	}

	[Fact]
	public void ProneCrawlsAtHalfSpeed()
	{
		Game.Start("MainCorridor");
		Game.Do("key c", "key c", "key c", "axis Vertical -1", "frames 50");
		Assert.Equal(-0.5f, Game.At("CarlPrefab").position.z, 3);
	}

	[Fact]
	public void LadderLiftsOnForwardInput()
	{
		Game.Start("MainCorridor", "Vault3.ladderSpeed 2");
		Game.Do("axis Vertical 1", "frames 50");
		Assert.Equal(0, Game.At("CarlPrefab").position.y);
		Game.Do("set Vault3.inLadderZone true", "frames 50");
		// A ladder speed of 2 over 50 frames of 0.02 s gives a rise of 2 m, and there is no rise
		// outside the ladder zone.
		Assert.Equal(2, Game.At("CarlPrefab").position.y, 3);
	}

	[Fact]
	public void FlyingMakesTheBodyKinematicWithoutGravity()
	{
		Game.Start("MainCorridor");
		var body = Game.Get<Rigidbody>("CarlPrefab");
		Game.Do("key left shift+f", "key w 50");
		Assert.True(body.isKinematic);
		Assert.False(body.useGravity);
		Assert.False(Game.Get<Animator>("CarlPrefab").enabled);
		Assert.Equal(1, Game.At("CarlPrefab").position.z, 3);
		Game.Do("key left shift+f");
		Assert.False(body.isKinematic);
		Assert.True(body.useGravity);
	}

	[Fact]
	public void JoanCrawlsUnderTheCeilingThroughHerCrawlCollider()
	{
		Game.Start("MainCorridor", "Vault.player1Name JoanPrefab");
		var controller = Game.Get<CharacterController>("JoanPrefab");
		Game.Do("key c", "key c", "axis Vertical 1", "frames 100");
		Assert.Equal(1, Vault3.pose);
		Assert.Equal(0.81f, controller.height, 4);
		Assert.Equal(0.405f, controller.center.y, 4);
		// Space does not restart her wait of 5 s from the last c.
		Game.Do("axis Vertical 0", "key space", "frames 145");
		// Joan's 5 s wait is counted from the last c: 100 frames plus 145 still leave her at pose
		// 2, and 5 more, 250 in all, bring her down.
		Assert.Equal(2, Vault3.pose);
		Game.Do("frames 5");
		Assert.Equal(1, Vault3.pose);
		Game.Do("axis Vertical -1", "frames 120");
		Assert.Equal(3, Vault3.pose);
		Assert.Equal(1.8f, controller.height);
	}

	[Fact]
	public void JoanFliesWithHerRigidbody()
	{
		Game.Start("MainCorridor", "Vault.player1Name JoanPrefab");
		Game.Do("key left shift+f", "key e 50");
		Assert.True(Game.Get<Rigidbody>("JoanPrefab").isKinematic);
		Assert.Equal(1, Game.At("JoanPrefab").position.y, 3);
	}
}
