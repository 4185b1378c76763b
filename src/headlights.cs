using UnityEngine;

/// <summary>
/// Static, so one toggle button controls every headlightmaNAGER in the scene.
/// </summary>
public class headlights : MonoBehaviour {

    public static bool lightson;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    public void lights()
    {
        lightson = !lightson;
    }
}
