using System.Linq;
using UnityEngine;
using Xunit;

// Exam: opening one, the answers and the Vault flags they set.
public class ExamTests
{
	static void Open(string exam)
	{
		Game.Start("Entrance", "Vault.cameraView first");
		Game.Do("click " + exam);
	}

	static bool ControlsOn(bool on) =>
		Game.Get<StandardLocomotionControlScriptCQ5CrawlRigBdy>("CarlPrefab").enabled == on &&
		Game.Get<ControlsMenuGUISR>("CarlPrefab").enabled == on && Game.Get<MapPad>("CarlPrefab").enabled == on;

	[Fact]
	public void RightAnswersOpenTheEntranceSection()
	{
		Open("ExamEntrance");
		Assert.True(Game.Shows("Entrance Exam"));
		// Three sources of light, Helmet, Cave permit, 131 F water, Lysol, True: 6738
		Game.Do("click 260 202", "click 260 322", "click 260 402", "click 740 232", "click 740 312", "click 220 547", "click 630 402");
		Assert.True(Vault.accessEntranceSection);
		Game.Do("frames 1");
		Assert.True(Game.Shows("Correct!  Exit exam, open fence gate, \nand click on Teleporter."));
		Game.Do("click 830 500", "frames 1");
		Assert.False(Game.Shows("Entrance Exam"));
	}

	// Every closed exam turns the controls back on in each of its updates, so with the eleven in one
	// scene they are off through the frame of the click, after the last exam in the frame's order.
	[Fact]
	public void ClickOpensAnExamAndSwitchesTheControlsOff()
	{
		Open("ExamFingerLake");
		Assert.True(Game.Shows("Finger Lake"));
		Assert.True(ControlsOn(false));
		Assert.False(Game.Shows("Compass"));
		Game.Do("click 830 500", "frames 1");
		Assert.False(Game.Shows("Finger Lake"));
		Assert.True(ControlsOn(true));
	}

	[Fact]
	public void WrongSubmitClosesTheSectionsAndShowsWrongUntilReset()
	{
		Game.Start("Entrance", "Vault.cameraView first", "Vault.accessEntranceSection true", "Vault.accessMainCorridorSection true");
		Game.Do("click ExamEntrance", "click 260 242", "click 630 402");
		Assert.False(Vault.accessEntranceSection);
		Assert.False(Vault.accessMainCorridorSection);
		Game.Do("frames 1");
		Assert.True(Game.Shows("Wrong!"));
		// The picks were cleared, so the right ones alone now pass.
		Game.Do("click 260 202", "click 260 322", "click 260 402", "click 740 232", "click 740 312", "click 220 547");
		Assert.True(Game.Shows("Wrong!"));
		Game.Do("click 650 500", "frames 1");
		Assert.False(Game.Shows("Wrong!"));
		Assert.True(Game.Shows("Entrance Exam"));
		Game.Do("click 260 202", "click 260 322", "click 260 402", "click 740 232", "click 740 312", "click 220 547", "click 630 402");
		Assert.True(Vault.accessEntranceSection);
	}

	// Alone in the scene, with no other exam to turn the controls back on, it hands them back itself.
	[Fact]
	public void GateExamClosesItselfOnTheRightAnswersAndHandsBackTheControls()
	{
		Game.Start("Entrance", "Vault.cameraView first");
		foreach (var exam in Engine.objects.Where(o => o.GetComponent<Exam>() != null && o.name != "ExamRoaringHillGate"))
			exam.SetActive(false);
		Game.Do("click ExamRoaringHillGate", "frames 1");
		Assert.True(Game.Shows("Roaring Hill Gate Exam"));
		Assert.True(ControlsOn(false));
		// Soda Straws, Flowstone, Stalagmites, Popcorn, limestone, Yes: 5174
		Game.Do("click 260 202", "click 260 242", "click 260 322", "click 260 362", "click 740 272", "click 220 547", "click 630 402", "frames 1");
		Assert.True(Vault.accessRoaringHillGate);
		Assert.False(Game.Shows("Roaring Hill Gate Exam"));
		Assert.True(ControlsOn(true));
	}
}
