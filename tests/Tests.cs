/*
 * Drives the game's scripts through the Example host and checks what each job leaves behind in
 * panels, saved locks, quits, opened pages, statics, clones, positions and printed lines. The
 * constructor runs before every test, clearing the scene and capturing console output, so Printed
 * sees only that test's lines. Statics such as Time, PlayerPrefs and the scripts' own fields carry
 * over between tests, so a test sets the ones it relies on first.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// One test a job of ../shared/jobs.md, in one class since the scripts share statics.
/// </summary>
public class Tests {
	readonly StringWriter output = new StringWriter();

	public Tests() {
		// Clearing the scene keeps earlier tests' objects out of Frame's Update calls and out of
		// Clones counts; Time.time is not reset and keeps growing.
		Application.LoadLevel(0);
		Console.SetOut(output);
	}

	/// <summary>
	/// Counts whole printed lines equal to line, so two clicks give 2 for "play click".
	/// </summary>
	int Printed(string line) {
		return output.ToString().Split(Environment.NewLine).Count(l => l == line);
	}

	/// <summary>
	/// The 0.001 slack absorbs float drift: Run(0.1f) stops after five frames, when t is about 0.1,
	/// instead of running a sixth.
	/// </summary>
	static void Run(float seconds) {
		for (var t = 0f; t < seconds - 0.001f; t += 0.02f)
			Example.Frame(0.02f);
	}

	static bool At(hellcontroler heli, int point) {
		return Vector3.Distance(heli.transform.position, heli.targets[point].position) <= heli.minDistance;
	}

	/// <summary>
	/// At most 1000 frames, or 20 simulated seconds; the result is checked once more so a timeout
	/// returns false.
	/// </summary>
	static bool Until(Func<bool> reached) {
		for (var i = 0; i < 1000 && !reached(); i++)
			Example.Frame(0.02f);
		return reached();
	}

	[Fact]
	public void MenuPanels() {
		// Zeroing timeScale first lets the next assertion prove that the menu's start sets it back
		// to 1.
		Time.timeScale = 0f;
		var ui = Example.Menu();
		Assert.Equal("menu", Example.Shown(ui));
		Assert.Equal(1f, Time.timeScale);
		ui.gameObject.SendMessage("start_Btn");
		Assert.Equal("stage selection", Example.Shown(ui));
		ui.gameObject.SendMessage("close");
		Assert.Equal("menu", Example.Shown(ui));
		ui.menue.SetActive(false);
		ui.info.SetActive(true);
		ui.gameObject.SendMessage("moveToMenue");
		Assert.Equal("menu", Example.Shown(ui));
		ui.menue.SetActive(false);
		ui.info.SetActive(true);
		ui.gameObject.SendMessage("startBtn");
		Assert.Equal("stage selection", Example.Shown(ui));
		// Four button messages each played the click; the direct SetActive calls print nothing.
		Assert.Equal(4, Printed("play click"));
	}

	[Fact]
	public void StageLocks() {
		PlayerPrefs.DeleteAll();
		var ui = Example.Menu();
		Example.Frame(0.02f);
		Assert.All(ui.spritesLevel, s => Assert.True(s.activeSelf));
		Assert.All(ui.unLockSprites, s => Assert.False(s.activeSelf));
		// A saved value of 3 unlocks two stages, so the stored number runs one ahead of the
		// unlocked count.
		PlayerPrefs.SetInt("unloackedLevelsStage", 3);
		Example.Frame(0.02f);
		var unlocked = new[] { true, true, false, false, false, false, false };
		Assert.Equal(unlocked, ui.unLockSprites.Select(s => s.activeSelf));
		Assert.Equal(unlocked.Select(u => !u), ui.spritesLevel.Select(s => s.activeSelf));
	}

	[Fact]
	public void BackKey() {
		var quits = 0;
		Action quit = () => quits++;
		Application.quitting += quit;
		Example.Menu();
		Example.Frame(0.02f);
		Assert.Equal(0, quits);
		Example.Frame(0.02f, KeyCode.Escape);
		// Unsubscribing before the assertion removes the handler even when it fails, so later
		// tests' quits are not counted.
		Application.quitting -= quit;
		Assert.Equal(1, quits);
	}

	[Fact]
	public void StorePages() {
		var ui = Example.Menu();
		ui.gameObject.SendMessage("MoreGames");
		ui.gameObject.SendMessage("rate_Us");
		Assert.Equal(1, Printed("open https://play.google.com/store/apps/dev?id=DEVELOPER_ID&hl=en"));
		Assert.Equal(1, Printed("open https://play.google.com/store/apps/details?id=APP_PACKAGE_ID&hl=en"));
		Assert.Equal(2, Printed("play click"));
	}

	[Theory]
	[InlineData(2)]
	[InlineData(7)]
	public void ChoosingAStage(int stage) {
		var ui = Example.Menu();
		ui.gameObject.SendMessage("loadLevel" + stage);
		Assert.Equal(new[] { stage, stage, stage, stage }, new[] { UIController.checkLevel, instantiateLevel.checkLevel, hellcontroler.levelCountr, enemyController.level_check });
		Assert.True(ui.loadingScreen.activeSelf);
		Assert.Equal(1, Printed("play click"));
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void StageSpawn() {
		// Set before Stage, whose Start call spawns from it.
		instantiateLevel.checkLevel = 4;
		Example.Stage();
		Run(0.1f);
		Assert.Single(Example.Clones("Stage 4"));
		GameObject.FindObjectsOfType<instantiateLevel>()[0].gameObject.SendMessage("Start");
		Run(0.1f);
		// A second Start spawns a second clone.
		Assert.Equal(2, Example.Clones("Stage 4").Length);
		// With the scene cleared and stage 0 chosen, nothing named Stage is spawned.
		Application.LoadLevel(1);
		instantiateLevel.checkLevel = 0;
		Example.Stage();
		Run(0.1f);
		Assert.Empty(Example.Clones("Stage"));
	}

	[Fact]
	public void HelicopterPatrol() {
		var heli = Example.Stage();
		Assert.True(Until(() => At(heli, 0)));
		Run(2.9f);
		Assert.True(At(heli, 0));
		Assert.Equal(Quaternion.LookRotation(heli.Player_.position - heli.transform.position), heli.transform.rotation);
		Run(0.4f);
		Assert.False(At(heli, 0));
		Assert.True(Until(() => At(heli, 1)));
		Assert.True(Until(() => At(heli, 2)));
		Assert.True(Until(() => At(heli, 0)));
	}

	[Theory]
	[InlineData(7, 2)]
	[InlineData(1, 1)]
	[InlineData(0, 0)]
	public void HelicopterFire(int stage, float cost) {
		// Each row pairs a stage with the health one volley costs: 7 costs 2, 1 costs 1, 0 costs
		// nothing.
		hellcontroler.levelCountr = stage;
		UIController.healthBarWidth = 0;
		var heli = Example.Stage();
		Assert.True(Until(() => At(heli, 0)));
		Example.Frame(0.02f);
		Assert.Equal(-cost, UIController.healthBarWidth);
		Assert.Equal(1, Printed("play shot"));
		var effects = Example.Clones("muzzle");
		Assert.Equal(2, effects.Length);
		Run(0.38f);
		Assert.Equal(-cost, UIController.healthBarWidth);
		// The second volley lands between 0.4 s and 0.46 s after the first.
		Run(0.06f);
		Assert.Equal(-2 * cost, UIController.healthBarWidth);
		Assert.Equal(2, Printed("play shot"));
		Run(2.5f);
		// Muzzle effects outlive 2.9 s but are gone by 3.0 s.
		Assert.Subset(Example.Clones("muzzle").ToHashSet(), effects.ToHashSet());
		Run(0.1f);
		Assert.DoesNotContain(Example.Clones("muzzle"), effects.Contains);
	}

	[Fact]
	public void Blast() {
		Example.Stage();
		helliBlast.checkBlast = true;
		Example.Frame(0.02f);
		Assert.False(helliBlast.checkBlast);
		// The blast frame cleared the flag; setting it again plays no second blast.
		helliBlast.checkBlast = true;
		Example.Frame(0.02f);
		Assert.Equal(1, Printed("play blast"));
	}
}
