using UnityEngine;
using admob;
using EVP;
public class manageload : MonoBehaviour {
public GameObject uperbox;
public GameObject uperbarel;
	// Use this for initialization
	void Start () {
		uperbox.SetActive (false);
		uperbarel.SetActive (false);
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
