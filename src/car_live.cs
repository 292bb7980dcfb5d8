/*
 * Tracks the car's health, draws it through three sets of indicator objects, and ends or restarts
 * a run. Health is a static float. Start sets it to 100, and a trigger tagged water takes 100
 * away. Each frame Update clamps it, redraws the indicators while menugarage's garage flag is
 * false, and at zero or below disables driving and shows the game-over UI. button_restart resets
 * health, upgrade levels, position, money and UI for a new run.
 */
using UnityEngine;

public class car_live : MonoBehaviour {
	public GameObject hp0_5;
	public GameObject hp1;
	public GameObject hp1_5;
	public GameObject hp2;
	public GameObject hp2_5;
	public GameObject hp3;
	public GameObject hp3_5;
	public GameObject hp4;
	public GameObject hp4_5;
	public GameObject hp5;
	public GameObject hp5_5;
	public GameObject hp6;
	public GameObject hp6_5;
	public GameObject hp7;
	public GameObject hp7_5;
	public GameObject hp8;
	public GameObject hp8_5;
	public GameObject hp9;
	public GameObject hp9_5;
	public GameObject hp10;
	public GameObject hp1_0;
	public GameObject hp2_0;
	public GameObject hp3_0;
	public GameObject hp4_0;
	public GameObject hp5_0;
	public GameObject hp6_0;
	public GameObject hp7_0;
	public GameObject hp8_0;
	public GameObject hp9_0;
	public GameObject hp10_0;

	/// <summary>
	/// Static, so there is one value for every instance and any script may change it directly, as
	/// OnTriggerEnter does; Update keeps it within -1..100.
	/// </summary>
	public static float health;

	//tweekable
	private bool water;
	//end

	public GameObject UI_game;
	public GameObject UI_garage;
	public GameObject UI_gameover;
	/// <summary>
	/// Emission is off after Start and after button_restart, and is switched on every frame while
	/// health is at or below zero.
	/// </summary>
	public ParticleEmitter destroy_effect;
	public GameObject menugarage1;
	/// <summary>
	/// Colour written to menugarage's car01mat material by button_restart.
	/// </summary>
	public Color graycolor = new Color(0.2f, 0.2f, 0.2f);

	void Start () {
		health = 100;
		destroy_effect.emit = false;
	}
	
	/// <summary>
	/// The clamp runs first, so every check below sees a value in -1..100; a water hit taken at 50
	/// health leaves -50, which becomes -1 here.
	/// </summary>
	void Update () {
		//car live
		health = Mathf.Clamp(health, -1, 100);

		if (water == true)
		{
		}
		//end

		if (menugarage1.GetComponent<menugarage>().garage == false)
		{
			// Reached only while menugarage's garage flag is false; otherwise the indicators keep
			// their last state. First set, the _0 objects: at zero or below all ten are on, and
			// each higher band of ten turns one more off from hp1_0 upward. For example, 37 falls
			// in 31–40, so hp1_0..hp4_0 go off and hp5_0..hp10_0 stay on.
			if (health <= 0)
			{
				hp1_0.SetActive(true);
				hp2_0.SetActive(true);
				hp3_0.SetActive(true);
				hp4_0.SetActive(true);
				hp5_0.SetActive(true);
				hp6_0.SetActive(true);
				hp7_0.SetActive(true);
				hp8_0.SetActive(true);
				hp9_0.SetActive(true);
				hp10_0.SetActive(true);
			}
			// Bands use inclusive whole-number bounds; a value between bands, such as 10.5,
			// matches none, so these objects keep the states set on an earlier frame.
			if (health <= 10 & health >= 1)
			{
				hp1_0.SetActive(false);
				hp2_0.SetActive(true);
				hp3_0.SetActive(true);
				hp4_0.SetActive(true);
				hp5_0.SetActive(true);
				hp6_0.SetActive(true);
				hp7_0.SetActive(true);
				hp8_0.SetActive(true);
				hp9_0.SetActive(true);
				hp10_0.SetActive(true);
			}	
			if (health <= 20 & health >= 11)
			{
				hp1_0.SetActive(false);
				hp2_0.SetActive(false);
				hp3_0.SetActive(true);
				hp4_0.SetActive(true);
				hp5_0.SetActive(true);
				hp6_0.SetActive(true);
				hp7_0.SetActive(true);
				hp8_0.SetActive(true);
				hp9_0.SetActive(true);
				hp10_0.SetActive(true);
			}
			if (health <= 30 & health >= 21)
			{
				hp1_0.SetActive(false);
				hp2_0.SetActive(false);
				hp3_0.SetActive(false);
				hp4_0.SetActive(true);
				hp5_0.SetActive(true);
				hp6_0.SetActive(true);
				hp7_0.SetActive(true);
				hp8_0.SetActive(true);
				hp9_0.SetActive(true);
				hp10_0.SetActive(true);
			}
			if (health <= 40 & health >= 31)
			{
				hp1_0.SetActive(false);
				hp2_0.SetActive(false);
				hp3_0.SetActive(false);
				hp4_0.SetActive(false);
				hp5_0.SetActive(true);
				hp6_0.SetActive(true);
				hp7_0.SetActive(true);
				hp8_0.SetActive(true);
				hp9_0.SetActive(true);
				hp10_0.SetActive(true);
			}
			if (health <= 50 & health >= 41)
			{
				hp1_0.SetActive(false);
				hp2_0.SetActive(false);
				hp3_0.SetActive(false);
				hp4_0.SetActive(false);
				hp5_0.SetActive(false);
				hp6_0.SetActive(true);
				hp7_0.SetActive(true);
				hp8_0.SetActive(true);
				hp9_0.SetActive(true);
				hp10_0.SetActive(true);
			}
			if (health <= 60 & health >= 51)
			{
				hp1_0.SetActive(false);
				hp2_0.SetActive(false);
				hp3_0.SetActive(false);
				hp4_0.SetActive(false);
				hp5_0.SetActive(false);
				hp6_0.SetActive(false);
				hp7_0.SetActive(true);
				hp8_0.SetActive(true);
				hp9_0.SetActive(true);
				hp10_0.SetActive(true);
			}
			if (health <= 70 & health >= 61)
			{
				hp1_0.SetActive(false);
				hp2_0.SetActive(false);
				hp3_0.SetActive(false);
				hp4_0.SetActive(false);
				hp5_0.SetActive(false);
				hp6_0.SetActive(false);
				hp7_0.SetActive(false);
				hp8_0.SetActive(true);
				hp9_0.SetActive(true);
				hp10_0.SetActive(true);
			}
			if (health <= 80 & health >= 71)
			{
				hp1_0.SetActive(false);
				hp2_0.SetActive(false);
				hp3_0.SetActive(false);
				hp4_0.SetActive(false);
				hp5_0.SetActive(false);
				hp6_0.SetActive(false);
				hp7_0.SetActive(false);
				hp8_0.SetActive(false);
				hp9_0.SetActive(true);
				hp10_0.SetActive(true);
			}
			if (health <= 90 & health >= 81)
			{
				hp1_0.SetActive(false);
				hp2_0.SetActive(false);
				hp3_0.SetActive(false);
				hp4_0.SetActive(false);
				hp5_0.SetActive(false);
				hp6_0.SetActive(false);
				hp7_0.SetActive(false);
				hp8_0.SetActive(false);
				hp9_0.SetActive(false);
				hp10_0.SetActive(true);
			}
			// At 91–100 every _0 object is hidden.
			if (health <= 100 & health >= 91)
			{
				hp1_0.SetActive(false);
				hp2_0.SetActive(false);
				hp3_0.SetActive(false);
				hp4_0.SetActive(false);
				hp5_0.SetActive(false);
				hp6_0.SetActive(false);
				hp7_0.SetActive(false);
				hp8_0.SetActive(false);
				hp9_0.SetActive(false);
				hp10_0.SetActive(false);
			}


			// Second set, the _5 objects: in the lower half of each band of ten (1–5, 11–15, …
			// 91–95) only that band's object is on, e.g. 33 shows just hp3_5. Upper halves (6–10,
			// … 96–100) and values at or below zero match no branch and leave this set unchanged.
			if (health <= 5 & health >= 1)
			{
				hp0_5.SetActive(true);
				hp1_5.SetActive(false);
				hp2_5.SetActive(false);
				hp3_5.SetActive(false);
				hp4_5.SetActive(false);
				hp5_5.SetActive(false);
				hp6_5.SetActive(false);
				hp7_5.SetActive(false);
				hp8_5.SetActive(false);
				hp9_5.SetActive(false);
			}
			if (health <= 15 & health >= 11)
			{
				hp0_5.SetActive(false);
				hp1_5.SetActive(true);
				hp2_5.SetActive(false);
				hp3_5.SetActive(false);
				hp4_5.SetActive(false);
				hp5_5.SetActive(false);
				hp6_5.SetActive(false);
				hp7_5.SetActive(false);
				hp8_5.SetActive(false);
				hp9_5.SetActive(false);
			}
			if (health <= 25 & health >= 21)
			{
				hp0_5.SetActive(false);
				hp1_5.SetActive(false);
				hp2_5.SetActive(true);
				hp3_5.SetActive(false);
				hp4_5.SetActive(false);
				hp5_5.SetActive(false);
				hp6_5.SetActive(false);
				hp7_5.SetActive(false);
				hp8_5.SetActive(false);
				hp9_5.SetActive(false);
			}
			if (health <= 35 & health >= 31)
			{
				hp0_5.SetActive(false);
				hp1_5.SetActive(false);
				hp2_5.SetActive(false);
				hp3_5.SetActive(true);
				hp4_5.SetActive(false);
				hp5_5.SetActive(false);
				hp6_5.SetActive(false);
				hp7_5.SetActive(false);
				hp8_5.SetActive(false);
				hp9_5.SetActive(false);
			}
			if (health <= 45 & health >= 41)
			{
				hp0_5.SetActive(false);
				hp1_5.SetActive(false);
				hp2_5.SetActive(false);
				hp3_5.SetActive(false);
				hp4_5.SetActive(true);
				hp5_5.SetActive(false);
				hp6_5.SetActive(false);
				hp7_5.SetActive(false);
				hp8_5.SetActive(false);
				hp9_5.SetActive(false);
			}
			if (health <= 55 & health >= 51)
			{
				hp0_5.SetActive(false);
				hp1_5.SetActive(false);
				hp2_5.SetActive(false);
				hp3_5.SetActive(false);
				hp4_5.SetActive(false);
				hp5_5.SetActive(true);
				hp6_5.SetActive(false);
				hp7_5.SetActive(false);
				hp8_5.SetActive(false);
				hp9_5.SetActive(false);
			}
			if (health <= 65 & health >= 61)
			{
				hp0_5.SetActive(false);
				hp1_5.SetActive(false);
				hp2_5.SetActive(false);
				hp3_5.SetActive(false);
				hp4_5.SetActive(false);
				hp5_5.SetActive(false);
				hp6_5.SetActive(true);
				hp7_5.SetActive(false);
				hp8_5.SetActive(false);
				hp9_5.SetActive(false);
			}
			if (health <= 75 & health >= 71)
			{
				hp0_5.SetActive(false);
				hp1_5.SetActive(false);
				hp2_5.SetActive(false);
				hp3_5.SetActive(false);
				hp4_5.SetActive(false);
				hp5_5.SetActive(false);
				hp6_5.SetActive(false);
				hp7_5.SetActive(true);
				hp8_5.SetActive(false);
				hp9_5.SetActive(false);
			}
			if (health <= 85 & health >= 81)
			{
				hp0_5.SetActive(false);
				hp1_5.SetActive(false);
				hp2_5.SetActive(false);
				hp3_5.SetActive(false);
				hp4_5.SetActive(false);
				hp5_5.SetActive(false);
				hp6_5.SetActive(false);
				hp7_5.SetActive(false);
				hp8_5.SetActive(true);
				hp9_5.SetActive(false);
			}
			if (health <= 95 & health >= 91)
			{
				hp0_5.SetActive(false);
				hp1_5.SetActive(false);
				hp2_5.SetActive(false);
				hp3_5.SetActive(false);
				hp4_5.SetActive(false);
				hp5_5.SetActive(false);
				hp6_5.SetActive(false);
				hp7_5.SetActive(false);
				hp8_5.SetActive(false);
				hp9_5.SetActive(true);
			}


			// Third set: the count of hp1..hp10 shown is health divided by ten and rounded to the
			// nearest whole number, with halves rounding down. So 15 shows hp1, 16 shows hp1..hp2
			// and 37 shows hp1..hp4; -1 to 5 matches no branch.
			if (health >= 6 & health <= 15)
			{
				hp1.SetActive(true);
				hp2.SetActive(false);
				hp3.SetActive(false);
				hp4.SetActive(false);
				hp5.SetActive(false);
				hp6.SetActive(false);
				hp7.SetActive(false);
				hp8.SetActive(false);
				hp9.SetActive(false);
				hp10.SetActive(false);
			}
			if (health >= 16 & health <= 25)
			{
				hp1.SetActive(true);
				hp2.SetActive(true);
				hp3.SetActive(false);
				hp4.SetActive(false);
				hp5.SetActive(false);
				hp6.SetActive(false);
				hp7.SetActive(false);
				hp8.SetActive(false);
				hp9.SetActive(false);
				hp10.SetActive(false);
			}
			if (health >= 26 & health <= 35)
			{
				hp1.SetActive(true);
				hp2.SetActive(true);
				hp3.SetActive(true);
				hp4.SetActive(false);
				hp5.SetActive(false);
				hp6.SetActive(false);
				hp7.SetActive(false);
				hp8.SetActive(false);
				hp9.SetActive(false);
				hp10.SetActive(false);
			}
			if (health >= 36 & health <= 45)
			{
				hp1.SetActive(true);
				hp2.SetActive(true);
				hp3.SetActive(true);
				hp4.SetActive(true);
				hp5.SetActive(false);
				hp6.SetActive(false);
				hp7.SetActive(false);
				hp8.SetActive(false);
				hp9.SetActive(false);
				hp10.SetActive(false);
			}
			if (health >= 46 & health <= 55)
			{
				hp1.SetActive(true);
				hp2.SetActive(true);
				hp3.SetActive(true);
				hp4.SetActive(true);
				hp5.SetActive(true);
				hp6.SetActive(false);
				hp7.SetActive(false);
				hp8.SetActive(false);
				hp9.SetActive(false);
				hp10.SetActive(false);
			}
			if (health >= 56 & health <= 65)
			{
				hp1.SetActive(true);
				hp2.SetActive(true);
				hp3.SetActive(true);
				hp4.SetActive(true);
				hp5.SetActive(true);
				hp6.SetActive(true);
				hp7.SetActive(false);
				hp8.SetActive(false);
				hp9.SetActive(false);
				hp10.SetActive(false);
			}
			if (health >= 66 & health <= 75)
			{
				hp1.SetActive(true);
				hp2.SetActive(true);
				hp3.SetActive(true);
				hp4.SetActive(true);
				hp5.SetActive(true);
				hp6.SetActive(true);
				hp7.SetActive(true);
				hp8.SetActive(false);
				hp9.SetActive(false);
				hp10.SetActive(false);
			}
			if (health >= 76 & health <= 85)
			{
				hp1.SetActive(true);
				hp2.SetActive(true);
				hp3.SetActive(true);
				hp4.SetActive(true);
				hp5.SetActive(true);
				hp6.SetActive(true);
				hp7.SetActive(true);
				hp8.SetActive(true);
				hp9.SetActive(false);
				hp10.SetActive(false);
			}
			if (health >= 86 & health <= 95)
			{
				hp1.SetActive(true);
				hp2.SetActive(true);
				hp3.SetActive(true);
				hp4.SetActive(true);
				hp5.SetActive(true);
				hp6.SetActive(true);
				hp7.SetActive(true);
				hp8.SetActive(true);
				hp9.SetActive(true);
				hp10.SetActive(false);
			}
			// No upper bound is needed, because the clamp keeps health at most 100.
			if (health >= 96)
			{
				hp1.SetActive(true);
				hp2.SetActive(true);
				hp3.SetActive(true);
				hp4.SetActive(true);
				hp5.SetActive(true);
				hp6.SetActive(true);
				hp7.SetActive(true);
				hp8.SetActive(true);
				hp9.SetActive(true);
				hp10.SetActive(true);
			}
		}
			
		// Runs whatever the garage flag is, and again each frame while health stays at or below
		// zero, until button_restart raises it. RCCCarControllerV2 and evacuation must sit on this
		// same GameObject, or GetComponent returns null here.
		if (health <= 0)
		{
			gameObject.GetComponent<RCCCarControllerV2>().canControl = false;
			gameObject.GetComponent<RCCCarControllerV2>().mobileController = false;
			gameObject.GetComponent<evacuation>().evac = false;
			UI_game.SetActive(false);
			UI_garage.SetActive(false);
			UI_gameover.SetActive(true);
			destroy_effect.emit = true;
		}
	}

	/// <summary>
	/// Every trigger entered sets water: true for a collider tagged water, false for any other.
	/// From any health up to 100, the water hit reaches zero or below, so the next Update takes the
	/// game-over path; 60 becomes -40, clamped to -1.
	/// </summary>
	void OnTriggerEnter(Collider other) 
	{
		if (other.CompareTag("water"))
		{
			water = true;
			health -= 100;
		}
		else 
		{
			water = false;
		}
	}

	public void button_restart()
	{   //delete saves
		// DeleteAll removes every key stored through PlayerPrefs, not only keys this script uses.
		PlayerPrefs.DeleteAll();
		//car restart
		gameObject.GetComponent<RCCCarControllerV2>().engineTorque = menugarage1.GetComponent<menugarage>().EngineTorqueLvl_0;
		gameObject.GetComponent<RCCCarControllerV2>().maxspeed = menugarage1.GetComponent<menugarage>().MaxSpeedLvl_0;
		// The live wheel transforms point back at the controller's ...WheelTransform0 ones, which
		// match the level-0 wheel objects shown below.
		gameObject.GetComponent<RCCCarControllerV2>().FrontLeftWheelTransform = gameObject.GetComponent<RCCCarControllerV2>().FLWheelTransform0;
		gameObject.GetComponent<RCCCarControllerV2>().FrontRightWheelTransform = gameObject.GetComponent<RCCCarControllerV2>().FRWheelTransform0;
		gameObject.GetComponent<RCCCarControllerV2>().RearLeftWheelTransform = gameObject.GetComponent<RCCCarControllerV2>().RLWheelTransform0;
		gameObject.GetComponent<RCCCarControllerV2>().RearRightWheelTransform = gameObject.GetComponent<RCCCarControllerV2>().RRWheelTransform0;
		menugarage.EngineLvl = 0;
		menugarage.TransLvl = 0;
		menugarage.WheelLvl = 0;
		menugarage.ColorLvl = 0;
		//car restart garage
		menugarage1.GetComponent<menugarage>().wheels0.active = true;
		// With the line above, this shows wheels0 and its garage copy and hides the level 1 and 2
		// wheel objects, both in the scene and in the garage view.
		menugarage1.GetComponent<menugarage>().wheels1.active = false;
		menugarage1.GetComponent<menugarage>().wheels2.active = false;
		menugarage1.GetComponent<menugarage>().wheels0garage.active = true;
		menugarage1.GetComponent<menugarage>().wheels1garage.active = false;
		menugarage1.GetComponent<menugarage>().wheels2garage.active = false;

		// graycolor defaults to (0.2, 0.2, 0.2).
		menugarage1.GetComponent<menugarage>().car01mat.color = graycolor;

		//position restart
		gameObject.transform.localPosition = new Vector3(65.45f, 1.5f, 45.6f);
		// Fixed start pose: local position (65.45, 1.5, 45.6), turned 90 degrees about Y.
		gameObject.transform.localEulerAngles = new Vector3(0, 90f, 0);
		//Cash restart
		menugarage.coins = 0;
		menugarage.killed_zombies = 0;
		//life restart
		health = 100;
		// Health is back at 100 before the UI swap below, so the next Update skips the game-over
		// branch.
		water = false;
		//ui restart
		gameObject.GetComponent<RCCCarControllerV2>().canControl = true;
		// Re-enables the controls, evac flag, game UI and emitter state that the death branch of
		// Update changed.
		gameObject.GetComponent<RCCCarControllerV2>().mobileController = true;
		gameObject.GetComponent<evacuation>().evac = true;
		UI_game.SetActive(true);
		UI_gameover.SetActive(false);
		destroy_effect.emit = false;

	}
}
