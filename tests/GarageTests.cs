// The garage's jobs, through the game's scene as the example builds it
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GarageTests
{
	public GarageTests()
	{
		PlayerPrefs.DeleteAll();
		Game.BuildLevel1();
		Engine.Frame(0.1f);
	}

	static RCCCarControllerV2 Controller()
	{
		return Game.car.GetComponent<RCCCarControllerV2>();
	}

	[Fact]
	public void EngineUpgradeSetsTorqueAndSaves()
	{
		menugarage.coins = 6f;
		float[] torque = { 150f, 200f, 250f };
		for (int lvl = 1; lvl <= 3; lvl++)
		{
			Game.Click("button_engine_lvl");
			Assert.Equal(lvl, menugarage.EngineLvl);
			Assert.Equal(torque[lvl - 1], Controller().engineTorque);
			Assert.Equal(lvl, PlayerPrefs.GetFloat("EngineLVL"));
		}
		Assert.Equal(0f, PlayerPrefs.GetFloat("coins"));
		Assert.False(Game.garage.GetComponent<menugarage>().panel_engine_price.active);
	}
}
