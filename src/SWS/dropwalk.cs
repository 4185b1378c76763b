using UnityEngine;
namespace SWS
{ 
/// <summary>
/// Starts this object's animation and spline movement once the drop sequence sets drop1.
/// </summary>
public class dropwalk : MonoBehaviour {
    
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        if (drop.drop1)
        {
            gameObject.GetComponent<Animator>().enabled = true;
            gameObject.GetComponent<splineMove>().enabled = true;
        }
	}
}
}
