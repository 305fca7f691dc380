/*
 * Builds scenes the way the start does and drives them by calling trigger methods, Step and Run
 * directly. It then checks Mass's statics and flags, the names of the clips played, the vibration
 * count and the level unlocks. Each Play starts every object, and those Start methods reset the
 * shared statics before each test's events.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// The scripts share statics, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// One test a job of ../shared/JOBS.md, through the scenes as the start (example/) builds them.
/// </summary>
public class JobTests
{
	// A turn of the given degrees about z.
	static Quaternion Z(double degrees)
	{
		// A turn of θ about z is (0, 0, sin θ/2, cos θ/2), and degrees·π/360 is half the angle in
		// radians. For example, 90 gives z = w ≈ 0.7071.
		double half = degrees * Math.PI / 360;
		return new Quaternion(0, 0, (float)Math.Sin(half), (float)Math.Cos(half));
	}

	static double AngleZ(Quaternion rotation)
	{
		// This inverts Z: atan2 gives the half angle, and doubling it gives the full angle.
		// Z(-150) has a half angle of -75, so this returns -150.
		return 2 * Math.Atan2(rotation.z, rotation.w) * 180 / Math.PI;
	}

	static int Played(Scene scene, string clip)
	{
		return scene.Mass.audio.played.Count(played => played.name == clip);
	}

	[Fact]
	public void TitleScreenButtonsScaleToTheScreen()
	{
		// The screen is twice 800x480, so each click is double a design position: (800,400) is
		// Button1, (800,760) is Button4, (200,880) is Button5, and (40,40) hits no button.
		Scene.Menu(1600, 960).Click(800, 400);
		Assert.Equal("Menu1", Application.loadedLevelName);
		Scene.Menu(1600, 960).Click(800, 760);
		Assert.True(Application.quitRequested);
		Scene.Menu(1600, 960).Click(200, 880);
		Assert.Equal("market://details?id=com.example.Valet", Application.openedURL);
		Scene.Menu(1600, 960).Click(40, 40);
		// Menu clears all three results, so the miss leaves each one empty.
		Assert.Null(Application.loadedLevelName ?? Application.openedURL);
		Assert.False(Application.quitRequested);
	}

	[Fact]
	public void LevelLabelShowsTheLevelsNumber()
	{
		Scene level7 = Scene.Level(7);
		level7.Send("Start");
		level7.Send("Update");
		Assert.Equal("Level7", level7.Objects[0].guiText.text);
		Scene.Level(1).Send("Start");
		Scene level2 = Scene.Level(2);
		level2.Send("Start");
		level2.Send("Update");
		Assert.Equal("Level2", level2.Objects[0].guiText.text);
	}

	[Fact]
	public void WalkTurnsByATiltPickedInRange()
	{
		Scene scene = Scene.Play(3, 60);
		// Times below zero makes the next step pick a new tilt and set Times back to
		// CanChangeTime.
		scene.Mass.Times = -1;
		scene.Step();
		Assert.InRange(Mass.Tilt, scene.Mass.range1, scene.Mass.range2);
		// The tenths are truncated toward zero, so a tilt of 0.37 gives 3 and -0.37 gives -3.
		Assert.Equal((int)(Mass.Tilt * 10), Mass.TiltTenths);
		Assert.Equal(scene.Mass.CanChangeTime, scene.Mass.Times);
		double before = AngleZ(scene.Mass.transform.rotation);
		scene.Step();
		// Each step turns the figure by Tilt degrees about z; the comparison uses 3 decimals.
		Assert.Equal(before + Mass.Tilt, AngleZ(scene.Mass.transform.rotation), 3);
		float tilt = Mass.Tilt;
		scene.Get<Goal>().OnTriggerEnter();
		scene.Mass.Times = -1;
		// After a win, change leaves both Tilt and Times as they were.
		scene.Mass.change();
		Assert.Equal(tilt, Mass.Tilt);
		Assert.Equal(-1, scene.Mass.Times);
	}

	// The lean flags set after one step at the given tilt, with no walking tilt of its own.
	static string Lean(Scene scene, double degrees)
	{
		// Zeroing Tilt stops the step from adding a turn, so only the preset lean is judged.
		Mass.Tilt = 0;
		scene.Mass.transform.rotation = Z(degrees);
		scene.Step();
		return (Mass.CanWalk ? "CanWalk" : "") + (Mass.CanLeft ? "CanLeft" : "") + (Mass.CanRight ? "CanRight" : "");
	}

	[Fact]
	public void LeanFlagsFollowTheTiltAndClearInZones()
	{
		Scene scene = Scene.Play(3, 60);
		// A lean of +20 degrees gives CanRight, -20 gives CanLeft, and upright gives CanWalk.
		Assert.Equal("CanRight", Lean(scene, 20));
		Assert.Equal("CanLeft", Lean(scene, -20));
		Assert.Equal("CanWalk", Lean(scene, 0));
		scene.Get<WalkDown>().OnTriggerEnter();
		Assert.Equal("", Lean(scene, 0));
		// The zone flag stays set until cleared, so it is cleared by hand before the height check.
		WalkDown.WalkDownOk = false;
		// Above height 10, the figure sets JumpOk and clears all three lean flags.
		scene.Mass.transform.position.y = 11;
		Assert.Equal("", Lean(scene, 0));
		Assert.True(JumpDown.JumpOk);
		scene.Mass.transform.position.y = 6.7f;
		scene.Get<Stoping>().OnTriggerEnter();
		Assert.Equal("", Lean(scene, 20));
	}

	[Fact]
	public void FallingBelowHeightFiveCriesOnce()
	{
		Scene scene = Scene.Play(3, 60);
		scene.Mass.transform.position.y = 4;
		// At y = 4, five steps must raise CanDown but play "Ah" only once.
		scene.Run(0.1f);
		Assert.True(Mass.CanDown);
		Assert.Equal(1, Played(scene, "Ah"));
	}

	[Fact]
	public void LandingEndsTheTryAfterOneAndAHalfSeconds()
	{
		Scene scene = Scene.Play(3, 60);
		scene.Get<Ground>().OnCollisionEnter();
		scene.Step();
		Assert.True(scene.Mass.rigidbody.isKinematic);
		Assert.Equal(0, scene.Mass.transform.rotation.z);
		Assert.True(scene.Mass.Bow.active);
		// Dead must be played before GroundD.
		Assert.Equal(new[] { "Dead", "GroundD" }, scene.Mass.audio.played.Select(clip => clip.name));
		Assert.Equal(1, iPhoneUtils.vibrations);
		// 74 more steps reach 1.48 s after the landing step, still short of the 1.5 s wait; the
		// two steps that follow pass it.
		scene.Run(1.48f);
		Assert.False(scene.Mass.Fail.active);
		scene.Run(0.04f);
		Assert.True(scene.Mass.Fail.active);
		Assert.True(Mass.GameOver);
		Assert.Equal(1, Played(scene, "Fail"));
		Assert.False(scene.Mass.TimeUp.active);
	}

	[Fact]
	public void TimeUpEndsTheTryAndShowsTimeUp()
	{
		// Play walks for 2 s after GO, so a 1.5 s countdown has already run out when Play returns.
		Scene scene = Scene.Play(3, 1.5f);
		Assert.True(Coundown.TimeOver);
		scene.Run(2);
		Assert.True(scene.Mass.Fail.active);
		Assert.True(scene.Mass.TimeUp.active);
		Assert.True(Mass.GameOver);
	}

	[Fact]
	public void HitFromAboveSnapsToTheSpotAndFails()
	{
		Scene scene = Scene.Play(3, 60);
		scene.Get<DeadUp>().OnTriggerEnter();
		scene.Step();
		// The snap spot is compared as exact floats, so any change to its constants must be
		// mirrored here.
		Assert.Equal(-0.7160234f, scene.Mass.transform.position.x);
		Assert.Equal(6.727432f, scene.Mass.transform.position.y);
		Assert.Equal(0, scene.Mass.transform.rotation.z);
		Assert.Equal(1, iPhoneUtils.vibrations);
		scene.Run(1.52f);
		Assert.True(scene.Mass.Fail.active);
		Assert.True(Mass.GameOver);
	}

	[Fact]
	public void WinUnlocksTheNextLevelAndShowsLevelComplete()
	{
		FieldInfo[] unlocks = typeof(LoadStage).GetFields(BindingFlags.Public | BindingFlags.Static);
		// Unlocks are never reset by the game, so all of them are cleared first; only this win's
		// unlock may remain.
		Array.ForEach(unlocks, unlock => unlock.SetValue(null, 0));
		Scene scene = Scene.Play(3, 60);
		scene.Get<Goal>().OnTriggerEnter();
		scene.Run(0.1f);
		Assert.True(GameMenu.WinGo);
		Assert.Equal(1, Played(scene, "Good"));
		Assert.Equal(new[] { "level4go" }, unlocks.Where(unlock => (int)unlock.GetValue(null) == 1).Select(unlock => unlock.Name));
		// The level-complete screen must appear between 4.48 s and 4.54 s after the goal.
		scene.Run(4.38f);
		Assert.False(scene.Mass.LevelC.active);
		scene.Run(0.06f);
		Assert.True(scene.Mass.LevelC.active);
		Assert.True(Mass.GameWin);
		Assert.Equal(new[] { "Good", "Good" }, scene.Mass.audio.played.Select(clip => clip.name));
		// Level1.level is set directly to drive LevelGo at the top end of the range.
		Level1.level = 45;
		scene.Mass.LevelGo();
		Assert.Equal(1, LoadStage.level46go);
		Array.ForEach(unlocks, unlock => unlock.SetValue(null, 0));
		Level1.level = 46;
		scene.Mass.LevelGo();
		Assert.All(unlocks, unlock => Assert.Equal(0, unlock.GetValue(null)));
	}

	[Fact]
	public void BallHitTurnsOnceUnlessLanded()
	{
		Scene scene = Scene.Play(3, 60);
		Mass.Tilt = 0;
		scene.Mass.transform.rotation = Z(0);
		Mass.BallHit = true;
		scene.Step();
		// A ball hit with no tilt turns the figure to -150 degrees about z.
		Assert.Equal(-150, AngleZ(scene.Mass.transform.rotation), 3);
		scene.Step();
		Assert.Equal(1, Played(scene, "Punch"));
		scene.Get<Ground>().OnCollisionEnter();
		scene.Step();
		// After a landing, a further ball hit must play no Punch.
		Mass.BallHit = true;
		scene.Step();
		Assert.Equal(1, Played(scene, "Punch"));
	}

	[Fact]
	public void ManInSpinsTheFigureOnce()
	{
		Scene scene = Scene.Play(3, 60);
		scene.Get<ManIn>().OnTriggerEnter();
		scene.Run(0.1f);
		Assert.NotEqual(0, scene.Mass.transform.rotation.x);
		Assert.Equal(1, Played(scene, "Ban"));
		Assert.False(ManIn.UpIn);
	}
}
