/*
 * Scene tests for the note pages and their lecture audio, the Credits screen, the top menu buttons
 * and the Escape menu with save, quit, restart and mask. Most checks look at the labels drawn in
 * the last frame through Game.Shows, or at Vault fields and PlayerPrefs values. Clicks are given
 * as screen points, sometimes with a count, or as an object's name.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// CaveNote, Credits and ControlsMenuGUISR with its Escape menu.
public class MenuTests
{
	[Fact]
	public void NoteOpensItsPagesAndPlaysItsLecture()
	{
		Game.Start("MainCorridor", "Vault.cameraView first");
		var lecture = Game.Get<AudioSource>("cnTurtleJunctionTarp");
		// Clicking the note object opens its first page and starts its AudioSource; Back from page
		// 2 keeps it playing, and Close stops it.
		Game.Do("click cnTurtleJunctionTarp");
		Assert.True(Game.Shows("cnTurtleJunctionTarp, page 1"));
		Assert.True(lecture.isPlaying);
		Game.Do("click 930 595", "frames 1");
		Assert.True(Game.Shows("The tarp, page 2"));
		Assert.False(Game.Shows("Next"));
		Game.Do("click 100 595", "frames 1");
		Assert.True(Game.Shows("cnTurtleJunctionTarp, page 1"));
		Assert.True(lecture.isPlaying);
		Game.Do("click 570 595", "frames 1");
		Assert.False(Game.Shows("Close"));
		Assert.False(lecture.isPlaying);
	}

	[Fact]
	public void OnePageNoteHasNoNext()
	{
		Game.Start("MainCorridor", "Vault.cameraView first");
		Game.Do("click cnEntranceSign");
		Assert.True(Game.Shows("cnEntranceSign, page 1"));
		Assert.True(Game.Shows("Close"));
		Assert.False(Game.Shows("Next"));
	}

	[Fact]
	public void CreditsContinueTwiceThenLoadTheEntrance()
	{
		Game.Start("Credits");
		Assert.True(Game.Shows("(Turn phone sideways for bigger view.)"));
		// The second Continue is drawn under the same point in the same frame and is not pressed too.
		Game.Do("click 500 620");
		Assert.Contains(GUI.drawn, d => d.text.StartsWith("Never cave alone!"));
		Assert.Equal("Credits", SceneManager.GetActiveScene().name);
		// Only the second Continue changes scene, showing Loading... and leaving the Entrance
		// objects, such as ExamEntrance, ready to find.
		Game.Do("click 500 620");
		Assert.True(Game.Shows("Loading..."));
		Assert.Equal("Entrance", SceneManager.GetActiveScene().name);
		Assert.NotNull(Game.Find("ExamEntrance"));
	}

	[Fact]
	public void ViewButtonCyclesTheViews()
	{
		Game.Start("MainCorridor");
		// From the starting third view the button steps to first, then second, then third again.
		Game.Do("click 280 35");
		Assert.Equal("first", Vault.cameraView);
		Game.Do("click 280 35");
		Assert.Equal("second", Vault.cameraView);
		Game.Do("click 280 35");
		Assert.Equal("third", Vault.cameraView);
	}

	[Fact]
	public void CompassButtonNarrowsTheViewAndRestoresItOutsideCrawlZones()
	{
		Game.Start("MainCorridor");
		// Compass on means first person at 30 degrees field of view; off means third person at 60.
		// Inside a crawl zone the two clicks leave it off, still first person at 30.
		Game.Do("click 755 35");
		Assert.True(Vault.compassActivated);
		Assert.Equal("first", Vault.cameraView);
		Assert.Equal(30, Vault.fieldOfView);
		Game.Do("click 755 35");
		Assert.False(Vault.compassActivated);
		Assert.Equal("third", Vault.cameraView);
		Assert.Equal(60, Vault.fieldOfView);

		Game.Do("set Vault.inCrawlZone true", "click 755 35", "click 755 35");
		Assert.False(Vault.compassActivated);
		Assert.Equal("first", Vault.cameraView);
		Assert.Equal(30, Vault.fieldOfView);
	}

	[Fact]
	public void LightsToggleOnlyInTurtleJunction()
	{
		Game.Start("MainCorridor");
		Game.Do("click 600 35");
		Assert.True(Vault.lightsOnTurtleJunction);
		// The same button sets the flag in MainCorridor but has no effect after the scene changes
		// to TurtleJunction, so the flag stays false there.
		Game.Do("scene TurtleJunction", "frames 1", "click 600 35");
		Assert.False(Vault.lightsOnTurtleJunction);
	}

	[Fact]
	public void HelpShowsTheDesktopOrTheMobileHelp()
	{
		const string desktopHelp = "Click on yellow sphere to teleport.";
		Game.Start("MainCorridor", "Vault.platform desktop");
		Game.Do("click 85 35");
		Assert.True(Game.Shows(desktopHelp));
		Game.Do("click 850 560", "frames 1");
		Assert.False(Game.Shows(desktopHelp));

		Game.Do("set Vault.platform mobile", "click 85 35");
		Assert.False(Game.Shows(desktopHelp));
		// On mobile the help shows other buttons: the one at 450 340 takes off Carl's mask, and
		// the one at 450 420 closes the help.
		Game.Do("click 450 340");
		Assert.False(Game.Find("CarlPrefab/Hips/Spine/Spine1/Spine2/Neck/Neck1/Head/CovidMask").activeSelf);
		Game.Do("click 450 420", "frames 1");
		Assert.False(Game.Shows("Remove or add COVID mask"));
	}

	[Fact]
	public void LeftAndRightTurnThePlayer()
	{
		Game.Start("MainCorridor");
		// Turning is 2 degrees a count: 50 counts left give -100, read as 260, and 25 counts right
		// add 50, reaching 310.
		Game.Do("click 380 35 50");
		Assert.Equal(260, Game.At("CarlPrefab").eulerAngles.y, 2);
		Game.Do("click 480 35 25");
		Assert.Equal(310, Game.At("CarlPrefab").eulerAngles.y, 2);
	}

	[Fact]
	public void KioskWarnsWhenIdleAndSendsUsfsBackToTheEntrance()
	{
		const string warning = "Idle time exceeded.  Move mouse or program will reset.";
		Game.Start("MainCorridor", "Vault.venue2 kiosk", "Vault.venue USFS", "Vault.idleTimeToExitProgram 6");
		// With an idle time of 6 the warning is not yet shown after 40 frames and is shown after
		// 60; a key hides it again, and the scene is still MainCorridor 290 frames later and
		// Entrance 20 frames after that.
		Game.Do("frames 40");
		Assert.False(Game.Shows(warning));
		Game.Do("frames 20");
		Assert.True(Game.Shows(warning));
		// A key counts as motion.
		Game.Do("key w");
		Assert.False(Game.Shows(warning));
		Game.Do("frames 290");
		Assert.Equal("MainCorridor", SceneManager.GetActiveScene().name);
		Game.Do("frames 20");
		Assert.Equal("Entrance", SceneManager.GetActiveScene().name);
	}

	[Fact]
	public void KioskOfAnotherVenueOnlyWarns()
	{
		Game.Start("MainCorridor", "Vault.venue2 kiosk", "Vault.idleTimeToExitProgram 6");
		// 400 frames are far more than the USFS case needed, yet the scene never changes; only the
		// warning is shown.
		Game.Do("frames 400");
		Assert.Equal("MainCorridor", SceneManager.GetActiveScene().name);
		Assert.True(Game.Shows("Idle time exceeded.  Move mouse or program will reset."));
	}

	[Fact]
	public void SaveProgressWritesThePlaceAndEveryFlagAndQuitWritesThemOut()
	{
		Game.Start("MainCorridor", "Vault.justTriggeredSceneChanger true", "Vault.destinationPosition 1 2 3", "Vault.destinationRotation 0 1 0 0",
			"Vault.accessMainGate true");
		// Save writes the scene, the destination position and rotation set before the scene
		// loaded, and every access and lights flag, with a bool stored as 1 or 0.
		Game.Do("key escape", "click 785 100");
		Assert.Equal("MainCorridor", PlayerPrefs.GetString("savedScene"));
		Assert.Equal(3, PlayerPrefs.GetFloat("savedPlayerPositionZ"));
		Assert.Equal(1, PlayerPrefs.GetFloat("savedPlayerRotationY"));
		Assert.Equal(1, PlayerPrefs.GetInt("accessMainGate"));
		Assert.Equal(0, PlayerPrefs.GetInt("accessEntrance"));
		Assert.Equal(1, PlayerPrefs.GetInt("lightsOnEntrance"));
		Assert.Equal(0, PlayerPrefs.GetInt("lightsOnMainCorridor"));

		File.Delete("PlayerPrefs.txt");
		Game.Do("click 785 160", "frames 1");
		Assert.True(Engine.quit);
		var lines = File.ReadAllLines("PlayerPrefs.txt");
		Assert.Contains("savedPlayerPositionY=2", lines);
		Assert.Contains("accessMainGate=1", lines);
		// The quit writes PlayerPrefs out as key=value lines, one for each stored value, 78 after
		// the save above.
		Assert.Equal(78, lines.Length);
	}

	[Fact]
	public void ResumeClosesTheMenuAndRestartLoadsTheIntro()
	{
		Game.Start("MainCorridor");
		Game.Do("key escape");
		Assert.True(Game.Shows("Resume Exploration"));
		Game.Do("click 785 210", "frames 1");
		Assert.False(Game.Shows("Resume Exploration"));
		Game.Do("key escape", "click 785 260");
		Assert.Equal("IntroFlyOver", SceneManager.GetActiveScene().name);
		// The restart time is the time of the frame before the current one, at 0.02 s a frame.
		Assert.Equal((Time.frameCount - 1) * 0.02f, Vault.restartTime);
	}

	[Fact]
	public void MaskButtonTakesTheMaskOffAndPutsItBack()
	{
		Game.Start("MainCorridor");
		var mask = Game.Find("CarlPrefab/Hips/Spine/Spine1/Spine2/Neck/Neck1/Head/CovidMask");
		// The mask button also closes the menu, while the second press, without a frame after it,
		// only puts the mask back.
		Game.Do("key escape", "click 785 310", "frames 1");
		Assert.False(mask.activeSelf);
		Assert.False(Game.Shows("Resume Exploration"));
		Game.Do("key escape", "click 785 310");
		Assert.True(mask.activeSelf);
	}
}
