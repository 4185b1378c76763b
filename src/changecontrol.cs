/*
 * Toggles the steering control on the object tagged "bus" through RCCCarControllerV2. The bus is
 * looked up again on each call. steeringon starts false, so the first toggle enables steering.
 */
using UnityEngine;

public class changecontrol : MonoBehaviour {

    public GameObject player1;
    bool steeringon;
	// Use this for initialization
	void Start () {
        
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    public void changeControl1()
    {
        player1 = GameObject.FindGameObjectWithTag("bus");
        steeringon = !steeringon;
        if (steeringon)
        {
            player1.GetComponent<RCCCarControllerV2>().enablesteering();
        }
        else
        {
            player1.GetComponent<RCCCarControllerV2>().disablesteering();
        }
    }
    /// <summary>
    /// This forces steering off but leaves steeringon as it was, so the next toggle flips the
    /// earlier value.
    /// </summary>
    public void hidesteering()
    {
        player1 = GameObject.FindGameObjectWithTag("bus");
        player1.GetComponent<RCCCarControllerV2>().disablesteering();
    }
}
