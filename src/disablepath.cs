using UnityEngine;

/// <summary>
/// Hides its own object as soon as the scene starts.
/// </summary>
public class disablepath : MonoBehaviour {
	// Use this for initialization
	void Start () {
        this.gameObject.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
