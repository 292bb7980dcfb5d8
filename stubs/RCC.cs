// Stand-in for the car-controller asset's two behaviours, which aren't here: the fields that the
// scripts set. The asset drives the car's physics and the camera, which no engine runs here.
using UnityEngine;

public class RCCCarControllerV2 : MonoBehaviour {

	public float engineTorque;
	public float maxspeed;
	public bool canControl;
	public bool mobileController;

	//wheels driven
	public Transform FrontLeftWheelTransform;
	public Transform FrontRightWheelTransform;
	public Transform RearLeftWheelTransform;
	public Transform RearRightWheelTransform;

	//wheel sets
	public Transform FLWheelTransform0;
	public Transform FRWheelTransform0;
	public Transform RLWheelTransform0;
	public Transform RRWheelTransform0;
	public Transform FLWheelTransform1;
	public Transform FRWheelTransform1;
	public Transform RLWheelTransform1;
	public Transform RRWheelTransform1;
	public Transform FLWheelTransform2;
	public Transform FRWheelTransform2;
	public Transform RLWheelTransform2;
	public Transform RRWheelTransform2;
}

public class RCCCamManager : MonoBehaviour {

	public bool camerachange;
	public int cameraChangeCount;
	public GameObject target;
}
