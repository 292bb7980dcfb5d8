/*
 * Adds 30 to car_live.health when a collider tagged car01 enters, then destroys itself.
 */
using UnityEngine;

public class moneta_live : MonoBehaviour {

	void OnTriggerEnter (Collider other)
	{
		if (other.CompareTag ("car01")) 
		{
			car_live.health += 30f;

			Destroy (gameObject);

		}
	}

//end script
}
