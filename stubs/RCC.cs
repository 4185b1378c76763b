// Stand-in for the vehicle asset the scripts call: its chase camera (RCCCarCamera) and car
// controller (RCCCarControllerV2). No vehicle physics and no camera following are rebuilt; the
// controller keeps whether its on-screen steering is on.
using UnityEngine;

public class RCCCarCamera : MonoBehaviour
{
	public Transform playerCar;
}

public class RCCCarControllerV2 : MonoBehaviour
{
	public bool steering;

	public void enablesteering()
	{
		steering = true;
	}

	public void disablesteering()
	{
		steering = false;
	}
}
