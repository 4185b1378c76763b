using UnityEngine;

/// <summary>
/// Immediately loads "playarea 2", acting as a pass-through loading scene.
/// </summary>
public class loadscreeen : MonoBehaviour {

	// Use this for initialization
	void Start () {
        Application.LoadLevel("playarea 2");

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
