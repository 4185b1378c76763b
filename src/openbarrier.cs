using UnityEngine;

public class openbarrier : MonoBehaviour {
public GameObject red;
public GameObject green;
	// Use this for initialization
	void Start () 
	{
		// Unparenting keeps the barrier in place when its former parent moves or is disabled.
		transform.SetParent (null);
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
	void OnTriggerEnter (Collider other) 
	{
		if (other.tag == "Player") 
		{
			green.SetActive (true);
			red.SetActive (false);
		}
	}
}
