using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// Plays the engine's part: builds the menu and the stage scene from the game's scripts, with blank
/// placeholders for the art, presses what the arguments name and runs the frames.
/// </summary>
public static class Example {
	/// <summary>Scene 0: the menu, its panels, stage sprites and click clip, started.</summary>
	public static infoUIScript Menu() {
		var menu = new GameObject("Menu");
		menu.AddComponent<AudioSource>();
		var ui = menu.AddComponent<infoUIScript>();
		ui.menue = new GameObject("menu");
		ui.info = new GameObject("info");
		ui.levelSelection = new GameObject("stage selection");
		ui.loadingScreen = new GameObject("loading screen");
		ui.spritesLevel = Enumerable.Range(1, 7).Select(i => new GameObject("lock " + i)).ToArray();
		ui.unLockSprites = Enumerable.Range(1, 7).Select(i => new GameObject("unlock " + i)).ToArray();
		ui.clickSound = new AudioClip { name = "click" };
		menu.SendMessage("Start");
		return ui;
	}

	/// <summary>Scene 1: the stage spawner with its seven prefabs and a helicopter, started.</summary>
	public static hellcontroler Stage() {
		var spawner = new GameObject("Spawner").AddComponent<instantiateLevel>();
		for (var i = 1; i <= 7; i++)
			typeof(instantiateLevel).GetField("level_" + i).SetValue(spawner, new GameObject("Stage " + i));
		var heli = new GameObject("Helicopter");
		heli.AddComponent<AudioSource>();
		var h = heli.AddComponent<hellcontroler>();
		h.targets = new[] { Point("point 1", 60, 20, 0), Point("point 2", 60, 20, 60), Point("point 3", 0, 20, 60) };
		h.Player_ = Point("Player", 0, 0, 0);
		h.machneGunLft = Point("left gun", -1, 0, 0).gameObject;
		h.machneGunRight = Point("right gun", 1, 0, 0).gameObject;
		h.fireLftGun = new GameObject("left muzzle");
		h.fireRightGun = new GameObject("right muzzle");
		h.heliShooting = new AudioClip { name = "shot" };
		heli.AddComponent<helliBlast>().Blast = new AudioClip { name = "blast" };
		spawner.gameObject.SendMessage("Start");
		heli.SendMessage("Start");
		return h;
	}

	static Transform Point(string name, float x, float y, float z) {
		var t = new GameObject(name).transform;
		t.position = new Vector3(x, y, z);
		return t;
	}

	/// <summary>One frame of dt seconds, with key pressed in it: Update on every object of the scene.</summary>
	public static void Frame(float dt, KeyCode key = KeyCode.None) {
		Time.deltaTime = dt;
		Time.time += dt;
		Input.pressed = key;
		foreach (var g in GameObject.FindObjectsOfType<GameObject>())
			g.SendMessage("Update");
	}

	/// <summary>The menu's panels that are shown.</summary>
	public static string Shown(infoUIScript ui) {
		return string.Join(", ", new[] { ui.menue, ui.info, ui.levelSelection, ui.loadingScreen }.Where(p => p.activeSelf).Select(p => p.name));
	}

	/// <summary>The clones in the scene whose name holds part.</summary>
	public static GameObject[] Clones(string part) {
		return GameObject.FindObjectsOfType<GameObject>().Where(g => g.name.Contains(part) && g.name.EndsWith("(Clone)")).ToArray();
	}

	static void Main(string[] args) {
		var quit = false;
		Application.quitting += () => quit = true;
		PlayerPrefs.SetInt("unloackedLevelsStage", int.Parse(args[0]));
		var ui = Menu();
		Frame(0.02f);
		Console.WriteLine("unlocked: " + string.Join(", ", ui.unLockSprites.Where(s => s.activeSelf).Select(s => s.name)));
		foreach (var press in args.Skip(1)) {
			Console.WriteLine("> " + press);
			if (press == "info")
				ui.info.SetActive(true);
			else if (press != "Escape")
				ui.gameObject.SendMessage(press);
			Frame(0.02f, press == "Escape" ? KeyCode.Escape : KeyCode.None);
			Console.WriteLine("shown: " + Shown(ui));
			if (quit) {
				Console.WriteLine("the game quits");
				return;
			}
			if (Application.loadedLevel == 1)
				break;
		}
		if (Application.loadedLevel != 1)
			return;
		var heli = Stage();
		for (var i = 1; i <= 500; i++) {
			Frame(0.02f);
			if (i % 50 == 0)
				Console.WriteLine("{0} s: spawned {1}, helicopter at {2}, muzzle effects {3}, health {4}", i / 50,
					string.Join(", ", Clones("Stage").Select(g => g.name)), heli.transform.position, Clones("muzzle").Length, UIController.healthBarWidth);
		}
		Console.WriteLine("> the helicopter is downed");
		helliBlast.checkBlast = true;
		Frame(0.02f);
		Frame(0.02f);
	}
}
