// Plays the engine's part, as Unity does in the real game: builds the scenes with the values set in
// the editor, runs frames, and turns typed commands into taps, contacts and time.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

/// <summary>
/// Holds the objects that PrintScreen and the tests read back after each command, as static fields
/// set by BuildLevel1.
/// </summary>
public static class Game
{
	/// <summary>
	/// The player's car: Touch uses it as the side that drives into things, and PrintScreen reads
	/// its controller.
	/// </summary>
	public static GameObject car;
	public static GameObject garage;
	public static GameObject camera;
	/// <summary>
	/// Read by PrintScreen and by the test that checks its turning.
	/// </summary>
	public static GameObject marker;
	// The UI objects and panels, and the health-bar segments, that the screen lists
	public static List<GameObject> ui = new List<GameObject>();
	/// <summary>
	/// BuildLevel1 empties both lists before refilling them, so a rebuild does not print old
	/// segments or panels a second time.
	/// </summary>
	public static List<GameObject> healthbar = new List<GameObject>();

	/// <summary>
	/// Runs the loading scene, then builds level 1, then runs one frame so each new behaviour's
	/// Start runs before the first screen is printed. After that it reads commands line by line
	/// until input ends, and prints the screen after each one that succeeds.
	/// </summary>
	static void Main()
	{
		LoadingScreen();
		BuildLevel1();
		Engine.Frame(0.1f);
		PrintScreen();
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			// Empty entries are dropped, so extra spaces make no extra words. A blank line gives
			// no words, and Command returns false for it.
			if (Command(line.Split(' ', StringSplitOptions.RemoveEmptyEntries)))
				PrintScreen();
			else
				Console.WriteLine("unknown command or name: " + line);
		}
	}

	// Scene 0: runs frames until level 1 is loaded
	public static void LoadingScreen()
	{
		// LoadingScreen is also called on its own by a test, so it starts from an empty scene.
		Engine.Clear();
		new GameObject("loading").AddComponent<loadlevel>();
		// A load asked for with Application.LoadLevelAsync finishes at the end of the frame, which
		// sets loadedLevel. The cap of ten frames, one second in all, keeps the loop finite if
		// level 1 is never reached.
		for (int i = 0; i < 10 && Application.loadedLevel != 1; i++)
			Engine.Frame(0.1f);
	}

	// Scene 1, the game, as the editor sets it up
	public static void BuildLevel1()
	{
		// Clearing the scene and both lists lets each test call BuildLevel1 again and get exactly
		// one of each object.
		Engine.Clear();
		ui.Clear();
		healthbar.Clear();
		// A single clip object is shared by the garage menu and the evacuation script.
		AudioClip click = new AudioClip();

		//garage
		garage = new GameObject("garage");
		garage.AddComponent<AudioSource>();
		menugarage menu = garage.AddComponent<menugarage>();

		//car
		car = new GameObject("car01") { tag = "car01" };
		RCCCarControllerV2 controller = car.AddComponent<RCCCarControllerV2>();
		car_live live = car.AddComponent<car_live>();
		evacuation evac = car.AddComponent<evacuation>();
		car.AddComponent<AudioSource>();
		// Engine.Contact hands each side the other's Collider, so both the car and each pickup
		// carry one.
		car.AddComponent<Collider>();
		// Every null Transform field of the controller gets its own object, named after the field
		// with "Transform" removed. For example, FLWheelTransform1 gets an object named FLWheel1,
		// and PrintScreen shows FrontLeftWheel as the wheel until a script swaps it.
		Fill(controller, "", typeof(Transform), name => new GameObject(name.Replace("Transform", "")).transform);
		// Full segments lit, as at full health
		Fill(live, "hp", typeof(GameObject), name => Segment(name, !name.Contains("_")));
		// Both scripts hold the same object, so a change made through either field shows through
		// the other and on the screen.
		live.UI_game = menu.ui_game = UI("UI_game", true);
		live.UI_garage = menu.ui_garage = UI("UI_garage", true);
		live.UI_gameover = UI("UI_gameover", false);
		// The water test reads this emitter's emit flag.
		live.destroy_effect = new GameObject("destroy_effect").AddComponent<ParticleEmitter>();
		// This field gets the garage object, not its menugarage component.
		live.menugarage1 = garage;
		evac.button_evacuator = UI("button_evacuator", false);
		evac.click = click;

		//camera
		camera = new GameObject("camera");
		// The camera starts on the car. The garage test expects entering the garage to move the
		// target to cargarage.
		camera.AddComponent<RCCCamManager>().target = car;

		//garage fields
		menu.car01 = car;
		menu.car01garage = new GameObject("car01garage");
		menu.cargarage = new GameObject("cargarage");
		menu.mobileControl = UI("mobileControl", true);
		// The wheels fields get plain objects named after the fields, all active at first. Start
		// then decides which ones stay shown.
		Fill(menu, "wheels", typeof(GameObject), name => new GameObject(name));
		// The panel_ fields go into ui, so PrintScreen lists each one while it is active.
		Fill(menu, "panel_", typeof(GameObject), name => UI(name, true));
		// The empty prefix matches every Text field that is still null, and each gets a label that
		// PrintScreen prints while it is active.
		Fill(menu, "", typeof(Text), name => new GameObject(name).AddComponent<Text>());
		menu.camera = camera;
		// Kept out of the scene, so it exists for the script but no frame runs on it.
		menu.blackout = Prefab("blackout");
		// The paint starts grey, which lets the restart and paint tests compare against car_live's
		// graycolor.
		menu.car01mat = new Material { color = live.graycolor };
		menu.click = click;
		// Torque and top speed for upgrade levels 0 to 3. A saved EngineLVL of 2 is expected to
		// give 200, and a saved TransLVL of 3 to give 180.
		menu.EngineTorqueLvl_0 = 100f;
		menu.EngineTorqueLvl_1 = 150f;
		menu.EngineTorqueLvl_2 = 200f;
		menu.EngineTorqueLvl_3 = 250f;
		menu.MaxSpeedLvl_0 = 120f;
		menu.MaxSpeedLvl_1 = 140f;
		menu.MaxSpeedLvl_2 = 160f;
		menu.MaxSpeedLvl_3 = 180f;

		//ads
		GameObject ads = new GameObject("ads");
		// This label shows the rewarded-video status that the garage test reads.
		ads.AddComponent<reclam_controller>().text_text_i_connection = new GameObject("text_text_i_connection").AddComponent<Text>();
		ads.AddComponent<rotator_reclam>();

		//zombies
		Spawner2 spawner = new GameObject("spawner").AddComponent<Spawner2>();
		// Three points along x at 20, 40 and 60, all at z 30.
		spawner.spawn_points = new[] { Point("spawn_point1", 20f), Point("spawn_point2", 40f), Point("spawn_point3", 60f) };
		// The prefabs are outside the scene, so the zombie counts include only the clones, which
		// Instantiate names like "zombie1(Clone)".
		spawner.enemy_prefabs = new[] { Prefab("zombie1"), Prefab("zombie2") };
		spawner.amount_enemy = 3f;

		//pickups, water and marker
		for (int i = 1; i <= 3; i++)
			Pickup("coin" + i).AddComponent<moneta>();
		Pickup("health").AddComponent<moneta_live>();
		// The water has no behaviour, so only the car's scripts react when the two touch.
		Pickup("water").tag = "water";
		marker = new GameObject("marker");
		marker.AddComponent<Miss_check_rotate>();
	}

	// Sets each empty public field of the type whose name starts with the prefix
	static void Fill(object script, string prefix, Type type, Func<string, object> make)
	{
		// GetFields lists public fields, inherited ones included. A field is filled only when its
		// type matches exactly, its name starts with the prefix (an empty prefix matches all), and
		// it is still null, so values set earlier are kept.
		foreach (FieldInfo field in script.GetType().GetFields())
			if (field.FieldType == type && field.Name.StartsWith(prefix) && field.GetValue(script) == null)
				field.SetValue(script, make(field.Name));
	}

	/// <summary>
	/// Creates a named UI object in the given state and lists it in ui for PrintScreen.
	/// </summary>
	static GameObject UI(string name, bool active)
	{
		GameObject go = new GameObject(name) { active = active };
		ui.Add(go);
		return go;
	}

	static GameObject Segment(string name, bool active)
	{
		GameObject go = new GameObject(name) { active = active };
		healthbar.Add(go);
		return go;
	}

	// An asset outside the scene
	static GameObject Prefab(string name)
	{
		GameObject go = new GameObject(name);
		// The constructor puts every new object in Engine.objects. Removing it keeps frames from
		// running its behaviours and Find from returning it, while Instantiate can still copy it
		// into the scene.
		Engine.objects.Remove(go);
		return go;
	}

	/// <summary>
	/// Only the transform is used, as a place to spawn.
	/// </summary>
	static Transform Point(string name, float x)
	{
		Transform point = new GameObject(name).transform;
		point.position = new Vector3(x, 0f, 30f);
		return point;
	}

	/// <summary>
	/// The collider means Engine.Contact passes a non-null collider to the car's scripts.
	/// </summary>
	static GameObject Pickup(string name)
	{
		GameObject go = new GameObject(name);
		go.AddComponent<Collider>();
		return go;
	}

	// One command; false when it is unknown or names nothing
	public static bool Command(string[] words)
	{
		// The value is parsed with the invariant culture, so "0.5" works in any locale. It is
		// rounded to whole 0.1 s frames: "wait 1" runs 10 frames and "wait 0.24" runs 2. "wait
		// 0.04" runs none but still counts as a known command.
		if (words.Length == 2 && words[0] == "wait" && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
		{
			for (int i = 0; i < Math.Round(seconds / 0.1f); i++)
				Engine.Frame(0.1f);
			return true;
		}
		// Only names starting with button_ are accepted, so a typed click cannot call other public
		// methods of the scripts.
		if (words.Length == 2 && words[0] == "click" && words[1].StartsWith("button_"))
			return Click(words[1]);
		if (words.Length == 2 && words[0] == "touch")
			return Touch(words[1]);
		if (words.Length == 3 && words[0] == "set")
			return Set(words[1], words[2]);
		return false;
	}

	// A tap on a button: the behaviour's public method of that name, then one frame
	public static bool Click(string method)
	{
		// The loop returns straight after the call and its frame, so objects added or removed by
		// them never reach the enumeration again.
		foreach (GameObject go in Engine.objects)
			foreach (MonoBehaviour script in go.GetComponents<MonoBehaviour>())
			{
				MethodInfo button = script.GetType().GetMethod(method, Type.EmptyTypes);
				if (button != null)
				{
					button.Invoke(script, BindingFlags.DoNotWrapExceptions, null, null, null);
					Engine.Frame(0.1f);
					return true;
				}
			}
		return false;
	}

	// The car drives into the object, then one frame
	public static bool Touch(string name)
	{
		// Find returns only active objects that are in the scene, so a hidden or removed object
		// gives false. Touching the car itself is refused.
		GameObject other = GameObject.Find(name);
		if (other == null || other == car)
			return false;
		// OnTriggerEnter runs on the car's scripts with the other's collider, then on the other's
		// scripts with the car's collider.
		Engine.Contact(car, other);
		Engine.Frame(0.1f);
		return true;
	}

	// A script's public static field, set as the rest of the game would, then one frame
	static bool Set(string name, string value)
	{
		// The name has the form Type.field, for example "menugarage.coins". The type is looked up
		// in menugarage's assembly, and only public static fields are accepted.
		string[] parts = name.Split('.');
		FieldInfo field = parts.Length == 2 ? typeof(menugarage).Assembly.GetType(parts[0])?.GetField(parts[1], BindingFlags.Public | BindingFlags.Static) : null;
		if (field == null)
			return false;
		try
		{
			// The value is converted to the field's type with the invariant culture, so "set
			// menugarage.coins 2.5" stores 2.5f. Text that fails to parse gives false, and no
			// frame runs.
			field.SetValue(null, Convert.ChangeType(value, field.FieldType, CultureInfo.InvariantCulture));
		}
		catch (FormatException)
		{
			return false;
		}
		Engine.Frame(0.1f);
		return true;
	}

	static void PrintScreen()
	{
		Console.WriteLine("level " + Application.loadedLevel);
		Console.WriteLine("UI: " + string.Join(" ", ui.FindAll(go => go.active).ConvertAll(go => go.name)));
		foreach (GameObject go in Engine.objects)
			if (go.active && go.GetComponent<Text>() != null)
				Console.WriteLine("  " + go.name + ": " + go.GetComponent<Text>().text);
		Console.WriteLine("health bar: " + string.Join(" ", healthbar.FindAll(go => go.active).ConvertAll(go => go.name)));
		// The static fields still point at the car even if a level load has cleared the scene, so
		// its values are always printable.
		RCCCarControllerV2 controller = car.GetComponent<RCCCarControllerV2>();
		Console.WriteLine("car: position " + car.transform.position + ", rotation " + car.transform.rotation.eulerAngles
			+ ", engineTorque " + controller.engineTorque + ", maxspeed " + controller.maxspeed
			+ ", wheel " + controller.FrontLeftWheelTransform?.gameObject.name + ", paint " + garage.GetComponent<menugarage>().car01mat.color
			+ ", canControl " + controller.canControl);
		Console.WriteLine("marker rotation " + marker.transform.rotation.eulerAngles + ", timeScale " + Time.timeScale
			+ ", camera target " + camera.GetComponent<RCCCamManager>().target.name + ", ads shown " + Advertisement.shown
			+ ", zombies " + Engine.objects.FindAll(go => go.name.StartsWith("zombie")).Count);
		Console.WriteLine();
	}
}
