/*
 * Adds one coin and saves the balance when a collider tagged car01 enters, then destroys itself.
 */
using UnityEngine;

public class moneta : MonoBehaviour {

	void OnTriggerEnter (Collider other)
	{
		if (other.CompareTag ("car01")) 
		{
			menugarage.coins += 1f;
			PlayerPrefs.SetFloat ("coins", menugarage.coins);
			Destroy (gameObject);
		}
	}

//end script
}
