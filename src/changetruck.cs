using UnityEngine;

/// <summary>
/// Enables blue on start and forces trucknum back to 2 every frame.
/// </summary>
public class changetruck : MonoBehaviour {
    public AudioClip impact;
    public AudioSource audio;
    public static int trucknum = 2;
    public GameObject blue;
	// Use this for initialization
	void Start () {
       
            blue.SetActive(true);
        
    }
	
	// Update is called once per frame
	void Update () {
        trucknum = 2;
        
	}
}
