// The game's jobs out of the garage: ads, pause, health, water, restart, pickups, evacuation,
// zombies, the loading screen and the marker
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

/// <summary>
/// SceneTest's constructor gives each test empty saves and a fresh scene that has already run one
/// frame.
/// </summary>
public class GameTests : SceneTest
{
	/// <summary>
	/// Names of the health-bar segments that are currently shown.
	/// </summary>
	static List<string> Lit()
	{
		return Game.healthbar.FindAll(go => go.active).ConvertAll(go => go.name);
	}

	/// <summary>
	/// Easy requests are random: 400 of them, two frames each, must show between 50 and 150
	/// interstitials, a rate of about 12.5 to 37.5 percent. Each of the 10 hard requests must show
	/// exactly one. The flag is set again before every round.
	/// </summary>
	[Fact]
	public void AdsByChance()
	{
		int shown = Advertisement.shown;
		for (int i = 0; i < 400; i++)
		{
			rotator_reclam.reclam_on_easy = true;
			Frames(2);
		}
		int easy = Advertisement.shown - shown;
		Assert.InRange(easy, 50, 150);

		for (int i = 0; i < 10; i++)
		{
			rotator_reclam.reclam_on_hard = true;
			Frames(2);
		}
		Assert.Equal(shown + easy + 10, Advertisement.shown);
	}

	/// <summary>
	/// Pausing sets timeScale to 0, so Engine.Frame's deltaTime is 0 and reloadtime holds at 5
	/// through ten frames. The second click restores timeScale to 1, and Click's own frame then
	/// lowers reloadtime.
	/// </summary>
	[Fact]
	public void PauseStopsTime()
	{
		Game.Click("button_back");
		evacuation evac = Game.car.GetComponent<evacuation>();
		Game.Click("button_pause");
		evac.reloadtime = 5f;
		Frames(10);
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(5f, evac.reloadtime);

		Game.Click("button_pause");
		Assert.Equal(1f, Time.timeScale);
		Assert.True(evac.reloadtime < 5f);
	}

	/// <summary>
	/// At 35 health the test expects hp1 to hp3 and the half segment hp3_5, with hp5_0 to hp10_0
	/// shown in place of the full hp5 to hp10. At 0 health all ten _0 segments are expected, and at
	/// 100 none of them.
	/// </summary>
	[Fact]
	public void HealthBarSegments()
	{
		Game.Click("button_back");
		Assert.Equal(new[] { "hp1", "hp2", "hp3", "hp4", "hp5", "hp6", "hp7", "hp8", "hp9", "hp10" }, Lit());

		car_live.health = 35f;
		Frames(1);
		Assert.Equal(new[] { "hp1", "hp2", "hp3", "hp3_5", "hp5_0", "hp6_0", "hp7_0", "hp8_0", "hp9_0", "hp10_0" }, Lit());

		car_live.health = 0f;
		Frames(1);
		Assert.Equal(10, Lit().FindAll(name => name.EndsWith("_0")).Count);

		car_live.health = 100f;
		Frames(1);
		Assert.Empty(Lit().FindAll(name => name.EndsWith("_0")));
	}

	[Fact]
	public void WaterKillsTheCar()
	{
		// Leaving the garage first makes the car playable before it drives into the water.
		Game.Click("button_back");
		Assert.True(Game.Touch("water"));
		Assert.True(Live().UI_gameover.active);
		Assert.False(Live().UI_game.active);
		Assert.False(Controller().canControl);
		Assert.False(Game.car.GetComponent<evacuation>().evac);
		Assert.True(Live().destroy_effect.emit);
	}

	/// <summary>
	/// Spends 3 coins on one engine, wheel and paint upgrade each, collects a coin and records
	/// kills, then dies in the water and restarts. Saves, levels, coins, kills, torque, wheels,
	/// paint, pose, health and UI must all be back to their starting values.
	/// </summary>
	[Fact]
	public void RestartPutsEverythingBack()
	{
		menugarage.coins = 3f;
		Game.Click("button_engine_lvl");
		Game.Click("button_wheel_lvl");
		Game.Click("button_color_lvl");
		Game.Click("button_back");
		Game.Touch("coin1");
		menugarage.killed_zombies = 4f;
		Game.Touch("water");
		Game.Click("button_restart");

		Assert.False(PlayerPrefs.HasKey("coins") || PlayerPrefs.HasKey("EngineLVL") || PlayerPrefs.HasKey("WheelLVL"));
		Assert.Equal(0f, menugarage.EngineLvl + menugarage.WheelLvl + menugarage.coins + menugarage.killed_zombies);
		Assert.Equal(100f, Controller().engineTorque);
		Assert.Same(Controller().FLWheelTransform0, Controller().FrontLeftWheelTransform);
		Assert.True(Menu().wheels0.active && !Menu().wheels1.active);
		Assert.Equal(Live().graycolor, Menu().car01mat.color);
		Assert.Equal("(65.45, 1.5, 45.6)", Game.car.transform.position.ToString());
		Assert.Equal(90f, Game.car.transform.rotation.eulerAngles.y);
		Assert.Equal(100f, car_live.health);
		Assert.True(Live().UI_game.active && !Live().UI_gameover.active);
		Assert.True(Controller().canControl && Game.car.GetComponent<evacuation>().evac);
		Assert.False(Live().destroy_effect.emit);
	}

	/// <summary>
	/// The second contact goes straight through Engine.Contact, which skips Touch's Find check. It
	/// must not count again.
	/// </summary>
	[Fact]
	public void CoinPickupCountsOnce()
	{
		GameObject coin = GameObject.Find("coin1");
		Game.Touch("coin1");
		Engine.Contact(Game.car, coin);
		Assert.Equal(1f, menugarage.coins);
		Assert.Equal(1f, PlayerPrefs.GetFloat("coins"));
		Assert.Null(GameObject.Find("coin1"));
	}

	/// <summary>
	/// Going by the assertions, 90 plus the pickup gives 120 at once, and the next frame must cap
	/// health at 100.
	/// </summary>
	[Fact]
	public void HealthPickupAddsUpToFull()
	{
		car_live.health = 90f;
		Engine.Contact(Game.car, GameObject.Find("health"));
		Assert.Equal(120f, car_live.health);
		Frames(1);
		Assert.Equal(100f, car_live.health);
	}

	/// <summary>
	/// While reloading, a second click must leave the car at the position set by hand. With 0.1 s
	/// frames, reloadtime goes from 1.15 to 1.05 to 0.95, and only the second frame must bring the
	/// button back.
	/// </summary>
	[Fact]
	public void EvacuationMovesTheCarThenWaits()
	{
		evacuation evac = Game.car.GetComponent<evacuation>();
		Assert.True(evac.button_evacuator.active);
		Game.Click("button_evac");
		Assert.Equal("(-439, 1.5, -158.3)", Game.car.transform.position.ToString());
		Assert.True(evac.reloadtime > 119f);
		Assert.False(evac.button_evacuator.active);

		Game.car.transform.position = new Vector3(0f, 1.5f, 0f);
		Game.Click("button_evac");
		Assert.Equal(0f, Game.car.transform.position.x);

		evac.reloadtime = 1.15f;
		Frames(1);
		Assert.False(evac.button_evacuator.active);
		Frames(1);
		Assert.True(evac.button_evacuator.active);
	}

	[Fact]
	public void SpawnerSpawnsAtStartAndOnRequest()
	{
		// The constructor's frame has already run Start with an amount of 3. Rebuilding gives a
		// spawner whose Start first runs after the amount is set to 2.5, which must still give 3
		// zombies.
		Game.BuildLevel1();
		GameObject.Find("spawner").GetComponent<Spawner2>().amount_enemy = 2.5f;
		Frames(1);
		Assert.Equal(3, Zombies());

		Spawner2.zombie_ups = true;
		Frames(2);
		Assert.Equal(4, Zombies());
	}

	/// <summary>
	/// The prefabs are out of the scene, so only spawned clones match.
	/// </summary>
	static int Zombies()
	{
		return Engine.objects.FindAll(go => go.name.StartsWith("zombie")).Count;
	}

	[Fact]
	public void LoadingScreenLoadsLevelOne()
	{
		// loadedLevel is static and may still be 1 from an earlier test, which would make
		// LoadingScreen's loop stop before its first frame.
		Application.loadedLevel = 0;
		Game.LoadingScreen();
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void MarkerTurnsAtSpinSpeed()
	{
		float start = Game.marker.transform.rotation.eulerAngles.y;
		Frames(10);
		// Ten 0.1 s frames at timeScale 1 make one second, so 50 degrees is the expected turn per
		// second, compared to 2 decimal places.
		Assert.Equal(start + 50f, Game.marker.transform.rotation.eulerAngles.y, 2);
	}
}
