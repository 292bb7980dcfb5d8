/*
 * Runs the garage and in-game menus for one car. Start reads the saved coins, upgrade levels and
 * paint color from PlayerPrefs and applies them to the car's controller, wheel objects and
 * material. Update redraws the counters every frame and, while garage is true, turns off driving,
 * camera switching and mobile input and shows each upgrade's price and level. The button handlers
 * charge coins, raise a level, apply it to the car, save both values and raise static flags on
 * rotator_reclam that may lead to an ad. The nocoins and coins_buy flags drive the add-coins
 * panels and block purchases and leaving the garage while either is set.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Menu garage.
/// </summary>
public class menugarage : MonoBehaviour {

	//Variables
	public GameObject car01;
	/// <summary>
	/// Moved to a fixed local position after each engine, transmission or wheel purchase.
	/// </summary>
	public GameObject car01garage;
	public GameObject cargarage;
	/// <summary>
	/// Static balance shared with moneta and reclam_controller, which also add to it and write the
	/// same "coins" key.
	/// </summary>
	public static float coins=0;
	public GameObject mobileControl;

	//Wheels
	public GameObject wheels0;
	/// <summary>
	/// With wheels0 and wheels2 this gives one set per wheel level; Start and button_wheel_lvl
	/// leave only the current level's set active, and likewise for the garage copies.
	/// </summary>
	public GameObject wheels1;
	public GameObject wheels2;
	public GameObject wheels0garage;
	public GameObject wheels1garage;
	public GameObject wheels2garage;

	//Camera
	public GameObject camera;

	//Black out
	public GameObject blackout;

	//Material
	public Material car01mat;

	//Battle
	public static bool battle_no_garage;

	//Random Color
	private Color RandomColour()
	{
		// Each channel is drawn on its own in 0..1, and the three-argument Color leaves alpha at
		// 1.
		float red = Random.value;
		float green = Random.value;
		float blue = Random.value;
		return new Color(red, green, blue);
	}

	private void Start ()
	{
		// Puts the driving car back at a fixed spot and heading each time this component starts.
		car01.transform.localPosition = new Vector3 (-126.5f, 1.5f, -267f);
		car01.transform.rotation = Quaternion.Euler (0f, -90f, 0f);

		//Battle
		battle_no_garage = false;

		//load coins
		if(PlayerPrefs.HasKey("coins")) 
		{
			// Without a saved key the balance starts at zero.
			coins = PlayerPrefs.GetFloat("coins");
		}
		else
		{
			coins = 0;
		}

		//load upgrades
		if (PlayerPrefs.HasKey ("EngineLVL")) {
			// Levels are stored as floats but only hold whole numbers, which floats represent
			// exactly, so the == tests below match.
			EngineLvl = PlayerPrefs.GetFloat("EngineLVL");
		} else {
			EngineLvl = 0f;
		}

		if (PlayerPrefs.HasKey ("TransLVL")) {
			TransLvl = PlayerPrefs.GetFloat("TransLVL");
		} else {
			TransLvl = 0f;
		}

		if (PlayerPrefs.HasKey ("WheelLVL")) {
			WheelLvl = PlayerPrefs.GetFloat("WheelLVL");
		} else {
			WheelLvl = 0f;
		}

		if (PlayerPrefs.HasKey ("ColorLVL")) {
			ColorLvl = PlayerPrefs.GetFloat("ColorLVL");
		} else {
			ColorLvl = 0f;
		}

		//load color
		if (PlayerPrefs.HasKey ("ColorR")) {
			// button_color_lvl saves ColorR, ColorG and ColorB together, so only the first key is
			// checked.
			car01mat.color = new Color (PlayerPrefs.GetFloat ("ColorR"), PlayerPrefs.GetFloat ("ColorG"), PlayerPrefs.GetFloat ("ColorB"));
		}

		//Set default UI
		garage = true;
		// The scene opens in the garage; clearing buttongarage keeps Update's game-UI branch idle.
		buttongarage = false;

		//Set reclam
		first_no_ads = true;

		//Kills zombies
		killed_zombies = 0f;




		//blackout
		Instantiate (blackout, Vector3.zero, Quaternion.identity);

		//add coins
		panel_addcoins.SetActive (false);
		// Both add-coins panels start hidden with their flags cleared, so purchases and
		// button_back are not blocked.
		panel_addcoins_watchvideo.SetActive (false);
		nocoins = false;
		coins_buy = false;

		//Pause game
		pause_game = false;

		//Engine
		if (EngineLvl == 0f)
		{
			// Each saved level picks one of four inspector torque values; a level outside 0–3
			// leaves the controller's torque as it is.
			car01.GetComponent<RCCCarControllerV2> ().engineTorque = EngineTorqueLvl_0;
		}

		if (EngineLvl == 1f)
		{
			car01.GetComponent<RCCCarControllerV2> ().engineTorque = EngineTorqueLvl_1;
		}

		if (EngineLvl == 2f)
		{
			car01.GetComponent<RCCCarControllerV2> ().engineTorque = EngineTorqueLvl_2;
		}

		if (EngineLvl == 3f)
		{
			car01.GetComponent<RCCCarControllerV2> ().engineTorque = EngineTorqueLvl_3;
		}

		//Trans
		if (TransLvl == 0f)
		{
			// Transmission levels 0–3 pick the top speed the same way.
			car01.GetComponent<RCCCarControllerV2> ().maxspeed = MaxSpeedLvl_0;
		}

		if (TransLvl == 1f)
		{
			car01.GetComponent<RCCCarControllerV2> ().maxspeed = MaxSpeedLvl_1;
		}

		if (TransLvl == 2f)
		{
			car01.GetComponent<RCCCarControllerV2> ().maxspeed = MaxSpeedLvl_2;
		}

		if (TransLvl == 3f)
		{
			car01.GetComponent<RCCCarControllerV2> ().maxspeed = MaxSpeedLvl_3;
		}

		//Wheels
		if (WheelLvl == 0f)
		{
			// Level 0 points the controller's four wheel transforms at set 0 and shows only the
			// level-0 wheels; wheel levels go up to 2.
			car01.GetComponent<RCCCarControllerV2>().FrontLeftWheelTransform = car01.GetComponent<RCCCarControllerV2>().FLWheelTransform0;
			car01.GetComponent<RCCCarControllerV2>().FrontRightWheelTransform = car01.GetComponent<RCCCarControllerV2>().FRWheelTransform0;
			car01.GetComponent<RCCCarControllerV2>().RearLeftWheelTransform = car01.GetComponent<RCCCarControllerV2>().RLWheelTransform0;
			car01.GetComponent<RCCCarControllerV2>().RearRightWheelTransform = car01.GetComponent<RCCCarControllerV2>().RRWheelTransform0;
			wheels0.SetActive (true);
			wheels1.SetActive (false);
			wheels2.SetActive (false);
			wheels0garage.SetActive (true);
			wheels1garage.SetActive (false);
			wheels2garage.SetActive (false);
		}

		if (WheelLvl == 1f)
		{
			car01.GetComponent<RCCCarControllerV2>().FrontLeftWheelTransform = car01.GetComponent<RCCCarControllerV2>().FLWheelTransform1;
			car01.GetComponent<RCCCarControllerV2>().FrontRightWheelTransform = car01.GetComponent<RCCCarControllerV2>().FRWheelTransform1;
			car01.GetComponent<RCCCarControllerV2>().RearLeftWheelTransform = car01.GetComponent<RCCCarControllerV2>().RLWheelTransform1;
			car01.GetComponent<RCCCarControllerV2>().RearRightWheelTransform = car01.GetComponent<RCCCarControllerV2>().RRWheelTransform1;
			wheels0.SetActive (false);
			wheels1.SetActive (true);
			wheels2.SetActive (false);
			wheels0garage.SetActive (false);
			wheels1garage.SetActive (true);
			wheels2garage.SetActive (false);
		}

		if (WheelLvl == 2f)
		{
			car01.GetComponent<RCCCarControllerV2>().FrontLeftWheelTransform = car01.GetComponent<RCCCarControllerV2>().FLWheelTransform2;
			car01.GetComponent<RCCCarControllerV2>().FrontRightWheelTransform = car01.GetComponent<RCCCarControllerV2>().FRWheelTransform2;
			car01.GetComponent<RCCCarControllerV2>().RearLeftWheelTransform = car01.GetComponent<RCCCarControllerV2>().RLWheelTransform2;
			car01.GetComponent<RCCCarControllerV2>().RearRightWheelTransform = car01.GetComponent<RCCCarControllerV2>().RRWheelTransform2;
			wheels0.SetActive (false);
			wheels1.SetActive (false);
			wheels2.SetActive (true);
			wheels0garage.SetActive (false);
			wheels1garage.SetActive (false);
			wheels2garage.SetActive (true);
		}


	}



	//Parts & killed
	public Text parts_text;
	public Text killed_text;
	public Text coins_text;
	/// <summary>
	/// Reset to zero in Start and shown in killed_text every frame.
	/// </summary>
	public static float killed_zombies;

	//Garage
	public bool garage;
	private bool buttongarage=true;

	//Upgrades
	public GameObject ui_game;
	public GameObject ui_garage;
	public GameObject panel_addcoins;
	public GameObject panel_addcoins_watchvideo;
	public GameObject panel_engine_price;
	public GameObject panel_trans_price;
	public GameObject panel_wheel_price;
	public Text engine_price_text;
	public Text engine_lvl_text;
	public Text trans_price_text;
	public Text trans_lvl_text;
	public Text wheel_price_text;
	public Text wheel_lvl_text;
	public Text color_price_text;
	public AudioClip click;
	/// <summary>
	/// Static, so they keep their values across instances; loaded in Start and saved to PlayerPrefs
	/// on each purchase.
	/// </summary>
	public static float EngineLvl;
	public static float TransLvl;
	public static float WheelLvl;
	public static float ColorLvl;
	/// <summary>
	/// Set when a purchase fails for lack of coins; it shows panel_addcoins and blocks purchases
	/// and button_back until an add-coins button clears it.
	/// </summary>
	private bool nocoins;
	/// <summary>
	/// Set by button_addcoins_ok to show the watch-video panel; it blocks purchases and leaving the
	/// garage just as nocoins does.
	/// </summary>
	private bool coins_buy;
	private bool pause_game;
	/// <summary>
	/// Set at the start of each purchase handler and cleared by whichever branch acts. The level
	/// checks run one after another, so without it a step from 0 to 1 would fall straight into the
	/// level-1 branch in the same click.
	/// </summary>
	private bool action_buy_upgrade;

	//Parametrs
	//Engine
	public float EngineTorqueLvl_0;
	/// <summary>
	/// Torque for each engine level, chosen by EngineLvl in Start and in button_engine_lvl.
	/// </summary>
	public float EngineTorqueLvl_1;
	public float EngineTorqueLvl_2;
	public float EngineTorqueLvl_3;
	//Transmission
	public float MaxSpeedLvl_0;
	/// <summary>
	/// Top speed for each transmission level, chosen by TransLvl.
	/// </summary>
	public float MaxSpeedLvl_1;
	public float MaxSpeedLvl_2;
	public float MaxSpeedLvl_3;

	//Reclam
	private bool first_no_ads;

	private void Update ()
	{
		//Coins
		coins_text.text = "" + coins;


		// Parts and coins show the same balance in two labels.
		parts_text.text = "  Parts: " + coins;
		killed_text.text = "  Killed zombies: " + killed_zombies;

		//Main menu
		if (buttongarage) {
			// When garage is also true, the garage branch below sets both panels again later in
			// the same frame and wins.
			ui_game.SetActive (true);
			ui_garage.SetActive (false);
		}

		//Garage
		if (garage) {
			ui_garage.SetActive (true);
			ui_game.SetActive (false);

			//Pause game
			pause_game = false;
			// This is forced every frame in the garage, so a pause started there lasts only until
			// the next Update.
			Time.timeScale=1f;

			// Repeated every frame in the garage: the car can't be driven, the camera change count
			// is reset and the camera follows cargarage.
			car01.GetComponent<evacuation> ().evac = false;
			camera.GetComponent<RCCCamManager> ().camerachange = false;
			camera.GetComponent<RCCCamManager> ().cameraChangeCount = 0;
			car01.GetComponent<RCCCarControllerV2> ().canControl = false;
			car01.GetComponent<RCCCarControllerV2> ().mobileController = false;
			camera.GetComponent<RCCCamManager> ().enabled = true;
			camera.GetComponent<RCCCamManager> ().target = cargarage;
			mobileControl.SetActive (false);

			//Engine
			if (EngineLvl == 0f)
			{
				panel_engine_price.SetActive (true);
				// The price shown is the level being bought. Going from 0 to 1 costs 1, from 1 to
				// 2 costs 2 and from 2 to 3 costs 3, which matches what button_engine_lvl
				// subtracts.
				engine_price_text.text = "1";
				engine_lvl_text.text = "0";
			}

			if (EngineLvl == 1f)
			{
				panel_engine_price.SetActive (true);
				engine_price_text.text = "2";
				engine_lvl_text.text = "1";
			}

			if (EngineLvl == 2f)
			{
				panel_engine_price.SetActive (true);
				engine_price_text.text = "3";
				engine_lvl_text.text = "2";
			}

			if (EngineLvl == 3f)
			{
				// At the top level the price panel is hidden and only the level label remains.
				panel_engine_price.SetActive (false);
				engine_lvl_text.text = "3";
			}

			//Trans
			if (TransLvl == 0f)
			{
				// Same price ladder as the engine.
				panel_trans_price.SetActive (true);
				trans_price_text.text = "1";
				trans_lvl_text.text = "0";
			}

			if (TransLvl == 1f)
			{
				panel_trans_price.SetActive (true);
				trans_price_text.text = "2";
				trans_lvl_text.text = "1";
			}

			if (TransLvl == 2f)
			{
				panel_trans_price.SetActive (true);
				trans_price_text.text = "3";
				trans_lvl_text.text = "2";
			}

			if (TransLvl == 3f)
			{
				panel_trans_price.SetActive (false);
				trans_lvl_text.text = "3";
			}

			//Wheels
			if (WheelLvl == 0f)
			{
				// Wheels have only two paid steps, costing 1 and 2; level 2 hides the price panel.
				panel_wheel_price.SetActive (true);
				wheel_price_text.text = "1";
				wheel_lvl_text.text = "0";
			}

			if (WheelLvl == 1f)
			{
				panel_wheel_price.SetActive (true);
				wheel_price_text.text = "2";
				wheel_lvl_text.text = "1";
			}

			if (WheelLvl == 2f)
			{
				panel_wheel_price.SetActive (false);
				wheel_lvl_text.text = "2";
			}

			//Color
			color_price_text.text = "1";

			//Add coins menu
			if (nocoins) 
			{
				// If both flags were set, the watch-video block below runs last and wins;
				// button_addcoins_ok clears nocoins when it sets coins_buy.
				panel_addcoins.SetActive (true);
				panel_addcoins_watchvideo.SetActive (false);
			} 

			//Add coins menu watch video
			if (coins_buy) 
			{
				panel_addcoins.SetActive (false);
				panel_addcoins_watchvideo.SetActive (true);
			} 
			
		} 
		else 
		{
			// Outside the garage only the game UI is shown; the car's controls are switched back
			// on in button_back, not here.
			ui_garage.SetActive (false);
			ui_game.SetActive (true);
		}
			
	}

	//Main menu
	public void button_garage_enter()
	{
		// While battle_no_garage is set the garage is not entered; the click only asks
		// rotator_reclam for a possible ad.
		gameObject.GetComponent<AudioSource>().clip = click;
		gameObject.GetComponent<AudioSource>().Play();

		//Battle
		if (battle_no_garage)
		{
			rotator_reclam.reclam_on_easy = true; 


		}
		else
		{
			// A new blackout object is spawned on every change of screen.
			Instantiate (blackout, Vector3.zero, Quaternion.identity);
			garage = true;
			buttongarage = false;
		}
			
	}

	//Garage
	public void button_back()
	{
		// Leaving is refused while either add-coins panel is up; & on bools gives the same result
		// as &&.
		if (!nocoins & !coins_buy)
		{
			gameObject.GetComponent<AudioSource>().clip = click;
			gameObject.GetComponent<AudioSource>().Play();
			Instantiate (blackout, Vector3.zero, Quaternion.identity);

			camera.transform.localPosition = new Vector3(0f, 20f, 0f);

			// These undo what Update forces in the garage; garage must be cleared here, or the
			// next Update would switch them all off again.
			car01.GetComponent<evacuation> ().evac = true;
			camera.GetComponent<RCCCamManager> ().camerachange = true;
			car01.GetComponent<RCCCarControllerV2> ().canControl = true;
			car01.GetComponent<RCCCarControllerV2> ().mobileController = true;
			camera.GetComponent<RCCCamManager> ().enabled = true;
			camera.GetComponent<RCCCamManager> ().target = car01;
			garage = false;
			buttongarage = true;
			mobileControl.SetActive (true);

			// The first exit from the garage after Start shows no ad. Every later exit forces one
			// through reclam_on_hard, unlike the 1-in-4 chance of reclam_on_easy.
			if (first_no_ads) 
			{
				first_no_ads = false;
			} 
			else 
			{
				rotator_reclam.reclam_on_hard = true; 
			}

		}

	}

	//Add coins
	public void button_addcoins_ok()
	{
		// Swaps the no-coins prompt for the watch-video panel, which Update shows on the next
		// frame.
		gameObject.GetComponent<AudioSource>().clip = click;
		gameObject.GetComponent<AudioSource>().Play();
		coins_buy = true;
		nocoins = false;
	}

	public void button_addcoins_no()
	{
		gameObject.GetComponent<AudioSource>().clip = click;
		gameObject.GetComponent<AudioSource>().Play();
		// The panels are hidden here directly, because with both flags false Update no longer
		// touches either panel.
		coins_buy = false;
		nocoins = false;
		panel_addcoins.SetActive (false);
		panel_addcoins_watchvideo.SetActive (false);
	}

	public void button_addcoins_watch()
	{
		gameObject.GetComponent<AudioSource>().clip = click;
		gameObject.GetComponent<AudioSource>().Play();
		// This only raises a flag; rotator_reclam passes it on to reclam_controller, which plays
		// the rewarded video and grants the coins in its callback.
		rotator_reclam.reclam_money_on = true;
	}

	//Pause button
	public void button_pause()
	{
		gameObject.GetComponent<AudioSource>().clip = click;
		gameObject.GetComponent<AudioSource>().Play();

		// Every press, whether pausing or resuming, may show an ad.
		rotator_reclam.reclam_on_easy = true; 


		if (pause_game) {
			Time.timeScale = 1f;
			pause_game = false;
		} else {
			// A timeScale of 0 freezes everything driven by Time.deltaTime until the next press or
			// until Update in the garage resets it.
			Time.timeScale = 0f;
			pause_game = true;
		}
	}

	//Engine level
	public void button_engine_lvl()
	{
		action_buy_upgrade = true;

		//lvl 0
		if (EngineLvl == 0f & action_buy_upgrade)
		{
			// The step from 0 to 1 costs 1 coin and is refused while an add-coins panel is open.
			if (coins >= 1f & !nocoins & !coins_buy) 
			{
				EngineLvl = 1f;
				car01.GetComponent<RCCCarControllerV2> ().engineTorque = EngineTorqueLvl_1;
				coins -= 1f;
				car01garage.transform.localPosition = new Vector3 (64.64f, -23.72f, -27.1f);
				// The level and the balance are saved at once, so the purchase survives a restart.
				PlayerPrefs.SetFloat("EngineLVL", EngineLvl);
				PlayerPrefs.SetFloat("coins", coins);


				// After a purchase rotator_reclam may show an ad, with a 1-in-4 chance.
				rotator_reclam.reclam_on_easy = true; 


				gameObject.GetComponent<AudioSource>().clip = click;
				gameObject.GetComponent<AudioSource>().Play();
				action_buy_upgrade = false;
			}


			// With 0 coins the purchase test fails and this sets nocoins. With 1 coin the purchase
			// runs first and clears action_buy_upgrade, so this is skipped even though coins is
			// now 0.
			if (coins <= 0f && !nocoins & !coins_buy & action_buy_upgrade) 
			{
				nocoins = true;
				gameObject.GetComponent<AudioSource>().clip = click;
				gameObject.GetComponent<AudioSource>().Play();
				action_buy_upgrade = false;
			}		
		}

		//lvl 1
		if (EngineLvl == 1f & action_buy_upgrade)
		{
			// The step from 1 to 2 costs 2; the no-coins test below fires at coins <= 1, one below
			// the price.
			if (coins >= 2f & !nocoins & !coins_buy) 
			{
				EngineLvl = 2f;
				car01.GetComponent<RCCCarControllerV2> ().engineTorque = EngineTorqueLvl_2;
				coins -= 2f;
				car01garage.transform.localPosition = new Vector3 (64.64f, -23.72f, -27.1f);
				PlayerPrefs.SetFloat("EngineLVL", EngineLvl);
				PlayerPrefs.SetFloat("coins", coins);

				rotator_reclam.reclam_on_easy = true; 

				gameObject.GetComponent<AudioSource>().clip = click;
				gameObject.GetComponent<AudioSource>().Play();
				action_buy_upgrade = false;
			}


			if (coins <= 1f && !nocoins & !coins_buy & action_buy_upgrade) 
			{
				nocoins = true;
				gameObject.GetComponent<AudioSource>().clip = click;
				gameObject.GetComponent<AudioSource>().Play();
				action_buy_upgrade = false;
			}		
		}

		//lvl 2
		if (EngineLvl == 2f & action_buy_upgrade)
		{
			// The step from 2 to 3 costs 3 and is the last engine step.
			if (coins >= 3f & !nocoins & !coins_buy) 
			{
				EngineLvl = 3f;
				car01.GetComponent<RCCCarControllerV2> ().engineTorque = EngineTorqueLvl_3;
				coins -= 3f;
				car01garage.transform.localPosition = new Vector3 (64.64f, -23.72f, -27.1f);
				PlayerPrefs.SetFloat("EngineLVL", EngineLvl);
				PlayerPrefs.SetFloat("coins", coins);
				rotator_reclam.reclam_on_easy = true; 
				gameObject.GetComponent<AudioSource>().clip = click;
				gameObject.GetComponent<AudioSource>().Play();
				action_buy_upgrade = false;
			}


			if (coins <= 2f && !nocoins & !coins_buy & action_buy_upgrade) 
			{
				nocoins = true;
				gameObject.GetComponent<AudioSource>().clip = click;
				gameObject.GetComponent<AudioSource>().Play();
				action_buy_upgrade = false;
			}		
		}

		//lvl 3
		if (EngineLvl == 3f & action_buy_upgrade)
		{
			//Already upgraded
				action_buy_upgrade = false;
		}






	}

	//Trans level
	public void button_trans_lvl()
	{
		// Uses the same ladder, guards and single-step flag as button_engine_lvl, but changes
		// maxspeed and saves TransLVL.
		action_buy_upgrade = true;

		//lvl 0
		if (TransLvl == 0f & action_buy_upgrade)
		{
			if (coins >= 1f & !nocoins & !coins_buy) 
			{
				TransLvl = 1f;
				car01.GetComponent<RCCCarControllerV2> ().maxspeed = MaxSpeedLvl_1;
				coins -= 1f;
				car01garage.transform.localPosition = new Vector3 (64.64f, -23.72f, -27.1f);
				PlayerPrefs.SetFloat("TransLVL", TransLvl);
				PlayerPrefs.SetFloat("coins", coins);
				rotator_reclam.reclam_on_easy = true; 
				gameObject.GetComponent<AudioSource>().clip = click;
				gameObject.GetComponent<AudioSource>().Play();
				action_buy_upgrade = false;
			}


			if (coins <= 0f && !nocoins & !coins_buy & action_buy_upgrade) 
			{
				nocoins = true;
				gameObject.GetComponent<AudioSource>().clip = click;
				gameObject.GetComponent<AudioSource>().Play();
				action_buy_upgrade = false;
			}		
		}

		//lvl 1
		if (TransLvl == 1f & action_buy_upgrade)
		{
			if (coins >= 2f & !nocoins & !coins_buy) 
			{
				TransLvl = 2f;
				car01.GetComponent<RCCCarControllerV2> ().maxspeed = MaxSpeedLvl_2;
				coins -= 2f;
				car01garage.transform.localPosition = new Vector3 (64.64f, -23.72f, -27.1f);
				PlayerPrefs.SetFloat("TransLVL", TransLvl);
				PlayerPrefs.SetFloat("coins", coins);
				rotator_reclam.reclam_on_easy = true; 
				gameObject.GetComponent<AudioSource>().clip = click;
				gameObject.GetComponent<AudioSource>().Play();
				action_buy_upgrade = false;
			}


			if (coins <= 1f && !nocoins & !coins_buy & action_buy_upgrade) 
			{
				nocoins = true;
				gameObject.GetComponent<AudioSource>().clip = click;
				gameObject.GetComponent<AudioSource>().Play();
				action_buy_upgrade = false;
			}		
		}

		//lvl 2
		if (TransLvl == 2f & action_buy_upgrade)
		{
			if (coins >= 3f & !nocoins & !coins_buy) 
			{
				TransLvl = 3f;
				car01.GetComponent<RCCCarControllerV2> ().maxspeed = MaxSpeedLvl_3;
				coins -= 3f;
				car01garage.transform.localPosition = new Vector3 (64.64f, -23.72f, -27.1f);
				PlayerPrefs.SetFloat("TransLVL", TransLvl);
				PlayerPrefs.SetFloat("coins", coins);
				rotator_reclam.reclam_on_easy = true; 
				gameObject.GetComponent<AudioSource>().clip = click;
				gameObject.GetComponent<AudioSource>().Play();
				action_buy_upgrade = false;
			}


			if (coins <= 2f && !nocoins & !coins_buy & action_buy_upgrade) 
			{
				nocoins = true;
				gameObject.GetComponent<AudioSource>().clip = click;
				gameObject.GetComponent<AudioSource>().Play();
				action_buy_upgrade = false;
			}		
		}

		//lvl 3
		if (TransLvl == 3f & action_buy_upgrade)
		{
			//Already upgraded
			action_buy_upgrade = false;
		}



		



	}

	//Wheels
	public void button_wheel_lvl()
	{
		// Each wheel step points the controller at the next transform set and also swaps the
		// visible wheel objects, so the controller and the shown wheels use the same set.
		action_buy_upgrade = true;

		//lvl 0
		if (WheelLvl == 0f & action_buy_upgrade)
		{
			if (coins >= 1f & !nocoins & !coins_buy) 
			{
				WheelLvl = 1f;
				car01.GetComponent<RCCCarControllerV2>().FrontLeftWheelTransform = car01.GetComponent<RCCCarControllerV2>().FLWheelTransform1;
				car01.GetComponent<RCCCarControllerV2>().FrontRightWheelTransform = car01.GetComponent<RCCCarControllerV2>().FRWheelTransform1;
				car01.GetComponent<RCCCarControllerV2>().RearLeftWheelTransform = car01.GetComponent<RCCCarControllerV2>().RLWheelTransform1;
				car01.GetComponent<RCCCarControllerV2>().RearRightWheelTransform = car01.GetComponent<RCCCarControllerV2>().RRWheelTransform1;
				wheels0.SetActive (false);
				wheels1.SetActive (true);
				wheels2.SetActive (false);
				wheels0garage.SetActive (false);
				wheels1garage.SetActive (true);
				wheels2garage.SetActive (false);
				coins -= 1f;
				car01garage.transform.localPosition = new Vector3 (64.64f, -23.72f, -27.1f);
				PlayerPrefs.SetFloat("WheelLVL", WheelLvl);
				PlayerPrefs.SetFloat("coins", coins);
				rotator_reclam.reclam_on_easy = true; 
				gameObject.GetComponent<AudioSource>().clip = click;
				gameObject.GetComponent<AudioSource>().Play();
				action_buy_upgrade = false;
			}


			if (coins <= 0f && !nocoins & !coins_buy & action_buy_upgrade) 
			{
				nocoins = true;
				gameObject.GetComponent<AudioSource>().clip = click;
				gameObject.GetComponent<AudioSource>().Play();
				action_buy_upgrade = false;
			}		
		}

		//lvl 1
		if (WheelLvl == 1f & action_buy_upgrade)
		{
			// The step from 1 to 2 costs 2 and is the last wheel step.
			if (coins >= 2f & !nocoins & !coins_buy) 
			{
				WheelLvl = 2f;
				car01.GetComponent<RCCCarControllerV2>().FrontLeftWheelTransform = car01.GetComponent<RCCCarControllerV2>().FLWheelTransform2;
				car01.GetComponent<RCCCarControllerV2>().FrontRightWheelTransform = car01.GetComponent<RCCCarControllerV2>().FRWheelTransform2;
				car01.GetComponent<RCCCarControllerV2>().RearLeftWheelTransform = car01.GetComponent<RCCCarControllerV2>().RLWheelTransform2;
				car01.GetComponent<RCCCarControllerV2>().RearRightWheelTransform = car01.GetComponent<RCCCarControllerV2>().RRWheelTransform2;
				wheels0.SetActive (false);
				wheels1.SetActive (false);
				wheels2.SetActive (true);
				wheels0garage.SetActive (false);
				wheels1garage.SetActive (false);
				wheels2garage.SetActive (true);
				coins -= 2f;
				car01garage.transform.localPosition = new Vector3 (64.64f, -23.72f, -27.1f);
				PlayerPrefs.SetFloat("WheelLVL", WheelLvl);
				PlayerPrefs.SetFloat("coins", coins);
				rotator_reclam.reclam_on_easy = true; 
				gameObject.GetComponent<AudioSource>().clip = click;
				gameObject.GetComponent<AudioSource>().Play();
				action_buy_upgrade = false;
			}


			if (coins <= 1f && !nocoins & !coins_buy & action_buy_upgrade) 
			{
				nocoins = true;
				gameObject.GetComponent<AudioSource>().clip = click;
				gameObject.GetComponent<AudioSource>().Play();
				action_buy_upgrade = false;
			}		
		}

		//lvl 2
		if (WheelLvl == 2f & action_buy_upgrade)
		{		
			//Already maximum
				action_buy_upgrade = false;
		}
	}

	//Color
	public void button_color_lvl()
	{
		// There is no level check here: each paid repaint costs 1 coin and picks a new random
		// color.
		action_buy_upgrade = true;

		//lvl 0
		if (coins >= 1f & !nocoins & !coins_buy) 
		{
			rotator_reclam.reclam_on_easy = true; 
			gameObject.GetComponent<AudioSource>().clip = click;
			gameObject.GetComponent<AudioSource>().Play();
			car01mat.color = RandomColour ();
			// The channels are stored separately so that Start can rebuild the same color.
			PlayerPrefs.SetFloat ("ColorR", car01mat.color.r);
			PlayerPrefs.SetFloat ("ColorG", car01mat.color.g);
			PlayerPrefs.SetFloat ("ColorB", car01mat.color.b);
			coins -= 1f;
			PlayerPrefs.SetFloat ("coins", coins);
			action_buy_upgrade = false;
		}


		// With 0 coins this sets nocoins; after a paid repaint action_buy_upgrade is already
		// false, so this is skipped.
		if (coins <= 0f && !nocoins & !coins_buy & action_buy_upgrade) 
		{
			nocoins = true;
			gameObject.GetComponent<AudioSource>().clip = click;
			gameObject.GetComponent<AudioSource>().Play();
			action_buy_upgrade = false;
		}		





	}

//end script
}
