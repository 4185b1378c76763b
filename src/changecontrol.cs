using UnityEngine;

public class changecontrol : MonoBehaviour {

    public GameObject player1;
    bool b;
	// Use this for initialization
	void Start () {
        
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    /// <summary>
    /// Each call toggles steering on or off for the object tagged "bus" and caches it in player1.
    /// </summary>
    public void changeControl1()
    {
        player1 = GameObject.FindGameObjectWithTag("bus");
        b = !b;
        if (b)
        {
            player1.GetComponent<RCCCarControllerV2>().enablesteering();
        }
        else
        {
            player1.GetComponent<RCCCarControllerV2>().disablesteering();
        }
    }
    /// <summary>
    /// Uses the player1 cached by changeControl1, so changeControl1 must have run at least once
    /// first.
    /// </summary>
    public void hidesteering()
    {
        player1.GetComponent<RCCCarControllerV2>().disablesteering();
    }
}
