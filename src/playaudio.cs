using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class playaudio : MonoBehaviour {
public AudioClip message;
public AudioSource audioS;
	// Use this for initialization
	void Start ()
	{
	
	StartCoroutine(playaudio1());
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
	/// <summary>
	/// The message plays 1.5 s after start through this object's own AudioSource, not through the
	/// audioS field.
	/// </summary>
	IEnumerator playaudio1()
	{
		yield return new WaitForSeconds(1.5f);
		GetComponent<AudioSource>().PlayOneShot(message,1f);
		
	}
}
