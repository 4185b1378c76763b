/*
 * Pauses a spline-driven traffic car while the player is inside its trigger. On entry it finds the
 * object named "horn", plays its horn and pauses the car's splineMove. On exit it resumes the car.
 */
using UnityEngine;

namespace SWS{
public class avoidtrafic : MonoBehaviour {
    public GameObject horn;
    public GameObject car;
    public bool walk = false;
	// Use this for initialization
	void Start () {

        walk = true;
	}
	
	// Update is called once per frame
	void Update () {
      
	
	}
    public void stop1()
    {
       
         walk = false;
         car.GetComponent<splineMove>().Pause(0.0f);
    }
    public void play1()
    {
        
        car.GetComponent<splineMove>().Resume();
    }
    void OnTriggerEnter(Collider other)
    {
        if(other.tag == "Player")
        {
            // The horn is looked up by name on each entry, so it must be active at that moment for
            // Find to return it.
            horn = GameObject.Find("horn");
            horn.gameObject.GetComponent<playhorn>().playhorn1();
            
            stop1();
        }
    }
    void OnTriggerExit(Collider other)
    {
        if (other.tag == "Player")
        {
            walk = true;
            play1();
        }
    }
}
}
