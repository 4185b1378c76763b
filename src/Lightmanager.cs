using UnityEngine;

public class Lightmanager : MonoBehaviour {

	// Use this for initialization
	void Start () {
	

        
            if (changeweather.weather != "clear")
            {
            }
        
    
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
