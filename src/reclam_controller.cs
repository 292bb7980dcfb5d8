/*
 * Shows Unity Ads when the static flags set by rotator_reclam ask for one. reclam_on plays a plain
 * ad, and reclam_video_on plays a rewarded video that adds two coins and starts a wait. Update
 * counts the wait down and writes its status into text_text_i_connection.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class reclam_controller : MonoBehaviour {

	//Reclam
	public static bool reclam_on;
	public static bool reclam_video_on;
	public static bool reclam;

	//Timer to video
	private float timer;
	public Text text_text_i_connection;

	void Start()
	{
		reclam_video_on = false;

		if (Advertisement.isSupported)
		{
			Advertisement.Initialize ("YOUR_GAME_ID", true);
		}
			
	}

	//Reclam video
	void Update()
	{
		if (reclam_on)
		{
			Advertisement.Show();
			reclam_on = false;
		}

		if (reclam_video_on)
		{
			// A request made during the wait is dropped, and the flag is cleared either way, so it
			// has to be raised again.
			if (timer < 0.5f)
			{
				ShowRewards ();
			}

			reclam_video_on = false;
		}
			
		if (timer > 0)
		{
			timer -= Time.deltaTime;
			text_text_i_connection.text = "Wait: " + Mathf.Ceil (timer);
		}
		else
		{
			if (Advertisement.IsReady()) 
			{
				text_text_i_connection.text = "Get 2 coins for watching videos";
			}
			else
			{
				text_text_i_connection.text = "No internet connection";
			}
		}

	}

	//Показ награждающей рекламы
	public void ShowRewards()
	{
		if (Advertisement.IsReady("rewardedVideo"))
		{
			var options = new ShowOptions { resultCallback = result => {
				
				if(result == ShowResult.Finished) {
					menugarage.coins+=2f;
					PlayerPrefs.SetFloat("coins", menugarage.coins);
					// Each finished video adds 30 seconds to the wait; the label shows it rounded
					// up, for example "Wait: 30".
					timer+=30f;
					print("+2 coins");//ТУТ КОЛЛБЕК НА УДАЧНО ПРОСМОТРЕННОЕ
				}
			}
			};
			Advertisement.Show("rewardedVideo", options);
		}
	}

//end script
}
