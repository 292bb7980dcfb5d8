// The garage's jobs: saved progress, upgrades, add-coins panels, rewarded video, leaving and entering
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class GarageTests : SceneTest
{
	[Fact]
	public void StartRestoresSavedProgress()
	{
		PlayerPrefs.SetFloat("coins", 5f);
		PlayerPrefs.SetFloat("EngineLVL", 2f);
		PlayerPrefs.SetFloat("TransLVL", 3f);
		PlayerPrefs.SetFloat("WheelLVL", 1f);
		// The constructor's frame ran Start with no saves, so the scene is rebuilt after writing
		// them and the next frame's Start reads them. EngineLVL 2 must give 200 torque and
		// TransLVL 3 must give 180 top speed. The expected prices are 3 for engine level 2 and 2
		// for wheel level 1.
		Game.BuildLevel1();
		Frames(1);

		Assert.Equal(5f, menugarage.coins);
		Assert.Equal(200f, Controller().engineTorque);
		Assert.Equal(180f, Controller().maxspeed);
		Assert.Same(Controller().FLWheelTransform1, Controller().FrontLeftWheelTransform);
		Assert.True(Menu().wheels1.active);
		Assert.False(Menu().wheels0.active);
		Assert.Equal("2", Menu().engine_lvl_text.text);
		Assert.Equal("3", Menu().engine_price_text.text);
		Assert.Equal("3", Menu().trans_lvl_text.text);
		Assert.False(Menu().panel_trans_price.active);
		Assert.Equal("2", Menu().wheel_price_text.text);
	}

	[Fact]
	public void EngineUpgradeSetsTorqueAndSaves()
	{
		// Six coins are expected to cover three engine levels priced 1, 2 and 3, leaving 0. At
		// level 3 the price panel hides, and a further click with 5 coins changes nothing.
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
		Assert.False(Menu().panel_engine_price.active);

		menugarage.coins = 5f;
		Game.Click("button_engine_lvl");
		Assert.Equal(3f, menugarage.EngineLvl);
		Assert.Equal(5f, menugarage.coins);
	}

	[Fact]
	public void TransmissionUpgradeSetsMaxSpeed()
	{
		// Six coins buy three transmission levels: the top one gives MaxSpeedLvl_3, 180, and no
		// coins remain.
		menugarage.coins = 6f;
		for (int lvl = 1; lvl <= 3; lvl++)
			Game.Click("button_trans_lvl");
		Assert.Equal(3f, PlayerPrefs.GetFloat("TransLVL"));
		Assert.Equal(180f, Controller().maxspeed);
		Assert.Equal(0f, menugarage.coins);
		Assert.False(Menu().panel_trans_price.active);
	}

	[Fact]
	public void WheelUpgradeSwapsDrivenAndVisibleWheels()
	{
		// The first two upgrades cost 1 and 2, leaving 2 of the 5 coins. The third click must
		// change neither the level nor the coins.
		menugarage.coins = 5f;
		Game.Click("button_wheel_lvl");
		Game.Click("button_wheel_lvl");
		Game.Click("button_wheel_lvl");

		Assert.Equal(2f, PlayerPrefs.GetFloat("WheelLVL"));
		Assert.Equal(2f, menugarage.coins);
		RCCCarControllerV2 car = Controller();
		// All four driven wheels must point at set 2, and only set 2's car and garage wheels are
		// shown.
		Assert.Same(car.FLWheelTransform2, car.FrontLeftWheelTransform);
		Assert.Same(car.FRWheelTransform2, car.FrontRightWheelTransform);
		Assert.Same(car.RLWheelTransform2, car.RearLeftWheelTransform);
		Assert.Same(car.RRWheelTransform2, car.RearRightWheelTransform);
		Assert.True(Menu().wheels2.active && Menu().wheels2garage.active);
		Assert.False(Menu().wheels1.active || Menu().wheels1garage.active || Menu().wheels0.active);
		Assert.False(Menu().panel_wheel_price.active);
	}

	[Fact]
	public void PaintCostsOneCoin()
	{
		// A single coin buys the paint, taking the saved coins to 0, and the colour must no longer
		// be grey.
		menugarage.coins = 1f;
		Game.Click("button_color_lvl");
		Assert.NotEqual(Live().graycolor, Menu().car01mat.color);
		Assert.Equal(0f, PlayerPrefs.GetFloat("coins"));
	}

	[Fact]
	public void TooFewCoinsOpensAddCoinsPanels()
	{
		// With no coins, a trans upgrade opens the add-coins panel instead of buying.
		Game.Click("button_trans_lvl");
		Assert.True(Menu().panel_addcoins.active);

		// While a panel is open, buying and leaving do nothing
		menugarage.coins = 5f;
		Game.Click("button_trans_lvl");
		Game.Click("button_back");
		Assert.Equal(0f, menugarage.TransLvl);
		Assert.True(Menu().garage);

		// OK swaps to the watch-video panel, where buying is still blocked. No closes both panels,
		// and then the 5 coins buy a level.
		Game.Click("button_addcoins_ok");
		Assert.False(Menu().panel_addcoins.active);
		Assert.True(Menu().panel_addcoins_watchvideo.active);
		Game.Click("button_color_lvl");
		Assert.Equal(5f, menugarage.coins);

		Game.Click("button_addcoins_no");
		Assert.False(Menu().panel_addcoins.active || Menu().panel_addcoins_watchvideo.active);
		Game.Click("button_trans_lvl");
		Assert.Equal(1f, menugarage.TransLvl);
	}

	[Fact]
	public void RewardedVideoGivesCoinsThenWaits()
	{
		UnityEngine.UI.Text status = GameObject.Find("text_text_i_connection").GetComponent<UnityEngine.UI.Text>();
		// The ad service finishes a rewarded video at once, so the result callback runs during the
		// click. That is expected to add and save 2 coins, then start the wait.
		Game.Click("button_addcoins_watch");
		Frames(1);
		Assert.Equal(2f, menugarage.coins);
		Assert.Equal(2f, PlayerPrefs.GetFloat("coins"));
		Assert.Equal("Wait: 30", status.text);

		// 100 frames of 0.1 s take the wait from 30 to 20. A watch during the wait gives nothing,
		// and 200 more frames must bring the offer back.
		Frames(100);
		Assert.Equal("Wait: 20", status.text);
		Game.Click("button_addcoins_watch");
		Frames(1);
		Assert.Equal(2f, menugarage.coins);

		Frames(200);
		Assert.Equal("Get 2 coins for watching videos", status.text);
		try
		{
			// isSupported is static and outlives this test, so finally restores it whatever the
			// assertion does.
			Advertisement.isSupported = false;
			Frames(1);
			Assert.Equal("No internet connection", status.text);
		}
		finally
		{
			Advertisement.isSupported = true;
		}
	}

	[Fact]
	public void LeavingAndEnteringGarage()
	{
		int shown = Advertisement.shown;
		// The first exit from the garage shows no interstitial. Entering and leaving again must
		// show exactly one.
		Game.Click("button_back");
		Frames(1);
		Assert.True(Controller().canControl);
		Assert.Same(Game.car, Game.camera.GetComponent<RCCCamManager>().target);
		Assert.True(Menu().ui_game.active);
		Assert.Equal(shown, Advertisement.shown);

		Game.Click("button_garage_enter");
		Assert.False(Controller().canControl);
		Assert.Same(Menu().cargarage, Game.camera.GetComponent<RCCCamManager>().target);
		Game.Click("button_back");
		Frames(1);
		Assert.Equal(shown + 1, Advertisement.shown);

		// In battle the button stays in the game and asks for an ad by chance
		menugarage.battle_no_garage = true;
		// It is called directly rather than through Game.Click, so no frame runs before
		// reclam_on_easy is checked.
		Menu().button_garage_enter();
		Assert.True(rotator_reclam.reclam_on_easy);
		Frames(1);
		Assert.False(Menu().garage);
		Assert.True(Menu().ui_game.active);
	}

	[Fact]
	public void LabelsShowCoinsPartsAndKills()
	{
		// One frame must refresh the labels. The parts and kills texts begin with two spaces.
		menugarage.coins = 4f;
		menugarage.killed_zombies = 7f;
		Frames(1);
		Assert.Equal("4", Menu().coins_text.text);
		Assert.Equal("  Parts: 4", Menu().parts_text.text);
		Assert.Equal("  Killed zombies: 7", Menu().killed_text.text);
	}
}
