/*
 * Turns menu events into ad requests. reclam_on_easy shows an ad on a 1-in-4 roll, reclam_on_hard
 * always raises reclam_on, and reclam_money_on asks for a rewarded video. Each flag is cleared in
 * the same Update that reads it.
 */
using UnityEngine;

public class rotator_reclam : MonoBehaviour {
    public static bool reclam_on_easy;
    public static bool reclam_on_hard;
    public static bool reclam_video_on;
    public static bool reclam_money_on;
    private int random_reclam;
    public static bool reclam;

    void Start()
    {
        reclam_on_easy = false;
        reclam_on_hard = false;
        reclam_video_on = false;
    }

    void Update()
    {

       
        if (reclam_on_easy)
        {
            // The integer Random.Range leaves out 4, so the roll is 0–3 and only 1 triggers an ad,
            // a 25% chance.
            random_reclam = Random.Range(0, 4);
            Debug.Log(random_reclam);

            if (random_reclam == 1)
            {
                reclam_controller.reclam_on = true;
            }
            else
            {

            }
            reclam_on_easy = false;

        }

        if (reclam_on_hard)
        {
            reclam_controller.reclam_on = true;
            reclam_on_hard = false;

        }

        if (reclam_money_on)
        {
            reclam_controller.reclam_video_on = true;
            reclam_money_on = false;

        }
    }

//end script
}
