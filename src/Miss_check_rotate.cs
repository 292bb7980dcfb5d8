using UnityEngine;

public class Miss_check_rotate : MonoBehaviour {

	//speed rotator
	public float spin_speed=50f;

	//parametrs rotator
	private float rotate_y;

	//rotator
	void Update () 
	{
		// Keeps the angle as a running sum, so rotation speed does not depend on frame rate; at 50
		// units per second it turns 50 degrees each second.
		rotate_y += spin_speed*Time.deltaTime;
		transform.rotation=Quaternion.Euler(0,rotate_y,0);
	}

//end script
}
