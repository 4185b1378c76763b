using UnityEngine;

/// <summary>
/// Each instance adds one to the static totalenemy count when it starts.
/// </summary>
public class enemycount : MonoBehaviour {

	// Use this for initialization
	void Start () {
          levelndscript.totalenemy++;
       
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
