/*
 * Counts reloadtime down each frame and shows button_evacuator at 1 second or less. button_evac
 * plays click, sets rotator_reclam.reclam_on_easy, and, only when ready, moves the car to a fixed
 * pose.
 */
using UnityEngine;

public class evacuation : MonoBehaviour {
	public GameObject button_evacuator;
	public float reloadtime;
	public AudioClip click;

	//EVACUATOR CONTROLLER
	public bool evac = true; //CONTROL
	//END

	void Update () {

		if (reloadtime > 0) {
			reloadtime -= Time.deltaTime;
		}

		if (reloadtime <= 1f) {
			button_evacuator.SetActive(true);
		} else {
			button_evacuator.SetActive(false);
		}
	}

	public void button_evac(){  
		gameObject.GetComponent<AudioSource>().clip = click;
		gameObject.GetComponent<AudioSource>().Play();
		rotator_reclam.reclam_on_easy = true;
		if (reloadtime <= 1f) {
			gameObject.transform.localPosition  = new Vector3(-439f, 1.5f, -158.3f);
			gameObject.transform.localRotation = Quaternion.identity;
			gameObject.transform.rotation = Quaternion.Euler(0, 90f, 0);
			// The button then stays hidden for about 120 seconds.
			reloadtime += 120;
		}
	}
}
