using UnityEngine;

public class playanimation : MonoBehaviour {

	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Play is called every frame. Unity keeps the clip running rather than restarting it when
		// it is already playing.
		gameObject.GetComponent<Animation>().Play("maleWalk");
	}
}
