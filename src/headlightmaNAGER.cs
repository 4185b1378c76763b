using UnityEngine;

/// <summary>
/// Mirrors the static headlights.lightson onto this Light every frame.
/// </summary>
public class headlightmaNAGER : MonoBehaviour {

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	if(headlights.lightson)
        {
            GetComponent<Light>().enabled = true;
        }
    else
        {
            GetComponent<Light>().enabled = false;
        }
	}
}
