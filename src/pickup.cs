/*
 * A pickup stop triggered by the Player: it plays a sound and switches to an animated camera. It
 * then holds the bus still and sets the static pick flag that starts passengers walking. After a
 * fade it shows the passenger interior and turns itself off.
 */
using System.Collections;
using System.Collections.Generic;
using SWS;
using UnityEngine;
using DG.Tweening;

public class pickup : MonoBehaviour {
public AudioClip impact;
	public AudioSource audio;
	public static bool pick;
	public GameObject animatedcam;
	public GameObject fade;
	public GameObject camchange;
	public GameObject sprite;
	public GameObject p;
	public GameObject interiorempty;
	public GameObject interiorpassnger;
	// Use this for initialization
	void Start () 
	{
		camchange = GameObject.Find ("camchange");
		p = GameObject.FindGameObjectWithTag ("bus");
			// GameObject.Find only finds active objects, so animcan must start active; it is
			// hidden on the next line.
			animatedcam= GameObject.Find ("animcan");
		animatedcam.SetActive (false);
		StartCoroutine (	interiorget());
	}
	// Update is called once per frame
	void Update ()
{
	

		
}
	void OnTriggerEnter (Collider other)
	{
	if (other.tag == "Player") 
{
			sprite.SetActive (false);
			audio.PlayOneShot (impact, 1.2f);
				animatedcam.SetActive (true);
				StartCoroutine (camswitch());
}
}
	IEnumerator interiorget()
	{
		// The tagged interior objects are found after 0.16 s and must be active at that moment.
		yield return new WaitForSeconds (0.16f);
		interiorempty = GameObject.FindGameObjectWithTag ("Empty");
		interiorpassnger = GameObject.FindGameObjectWithTag ("passengerinterior");
		interiorempty.SetActive (true);
		interiorpassnger.SetActive (false);
	}
	IEnumerator camswitch()
	{
		camchange.SetActive (false);
		yield return new WaitForSeconds (1.0f);
	// isKinematic keeps physics from moving the bus for the sequence: 1 s has passed, and 7 + 7 +
	// 0.3 s remain.
	p.GetComponent<Rigidbody> ().isKinematic = true;
	pick = true;
		yield return new WaitForSeconds (7.0f); 
		yield return new WaitForSeconds (7.0f);
		fade.SetActive (true);
		yield return new WaitForSeconds (0.3f);
		p.GetComponent<Rigidbody> ().isKinematic = false;
		animatedcam.SetActive (false);
		interiorempty.SetActive (false);
		interiorpassnger.SetActive (true);
		camchange.SetActive (true);
		// Deactivating this object ends the coroutine and its trigger. pick stays true.
		gameObject.SetActive (false);
	}
}
