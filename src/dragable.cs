using UnityEngine;

public class dragable : MonoBehaviour {
    /// <summary>
    /// Static flag, reset to false whenever an instance starts; race and brake set it.
    /// </summary>
    public static bool racevar;
	// Use this for initialization
	void Start () {
        racevar = false;
	}
	
	// Update is called once per frame
	void Update () {
	}
    public void race()
    {
        racevar = true;
    }
    public void brake()
    {
        racevar = false;
    }
}
