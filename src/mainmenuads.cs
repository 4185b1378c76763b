using UnityEngine;

/// <summary>
/// This component has no behaviour. Adding it to a scene does nothing.
/// </summary>
public class mainmenuads : MonoBehaviour {

	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
}
