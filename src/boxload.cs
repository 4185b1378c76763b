using UnityEngine;

/// <summary>
/// Activates loadtodisable when the scene starts.
/// </summary>
public class boxload : MonoBehaviour {

    public GameObject loadtodisable;
	// Use this for initialization
	void Start () {
        loadtodisable.SetActive(true);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
