/*
 * Switches the gear UI between two states. forward shows D and Race and hides Brake and R;
 * backgear shows Brake and R and hides D and Race.
 */
using UnityEngine;

public class Gearmanager : MonoBehaviour {

    public GameObject R;
    public GameObject D;
    public GameObject Brake;
    public GameObject Race;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    public void forward()
    {
        D.SetActive(true);
        Brake.SetActive(false);
        Race.SetActive(true);
        R.SetActive(false);

    }
    public void backgear()
    {
        D.SetActive(false);
        Brake.SetActive(true);
        Race.SetActive(false);
        R.SetActive(true);
    }
}
