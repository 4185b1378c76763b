/*
 * Each call to changecam1 flips between the orbit camera and the RCC camera. Because orbit starts
 * false, the first call switches to the orbit camera.
 */
using UnityEngine;

public class changecam : MonoBehaviour {
    public GameObject rcccam;
    public GameObject orbitcam;
    private bool orbit;
	// Use this for initialization
	void Start () {
        orbit = false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    public void changecam1()
    {
        orbit = !orbit;
        if(orbit)
        {
            orbitcam.SetActive(true);
            rcccam.SetActive(false);
        }
        else
        {
            orbitcam.SetActive(false);
            rcccam.SetActive(true);
        }
    }
}
