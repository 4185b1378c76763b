using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class thundermanager : MonoBehaviour {
	public AudioClip thundersound;
	public AudioClip thunder2;
	public AudioSource audio;
	public GameObject rain;
	public GameObject Snow;
	// Use this for initialization
	void Start () 
	{
		// Snow appears in levels 1, 4 and 11. Rain and thunder appear in 5, 6 and 12.
		if (sceneManager.level == 1 || sceneManager.level == 4 || sceneManager.level == 11) 
		{
			Snow.SetActive (true);
		}
		else 
		{
			Snow.SetActive (false);
		}
		if (sceneManager.level == 5 || sceneManager.level == 6 || sceneManager.level == 12)
		{
			gameObject.SetActive (true);
			rain.SetActive (true);
			// Scale 0 hides the flash object while leaving it active, so the coroutine keeps
			// running.
			gameObject.transform.localScale = new Vector3 (0,0,0);
			StartCoroutine (thunderstrom());
		}
		else 
		{
			gameObject.SetActive (false);
			rain.SetActive (false);
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
	/// <summary>
	/// Each cycle waits the same random time (between 2.0 and 3.9 s) twice, for example 2.5 s hidden
	/// and then 2.5 s before the flash and sound. Random.Range(0,2) on ints returns 0 or 1 and
	/// picks one of the two clips. The flash is hidden again 0.2 s after it shows.
	/// </summary>
	IEnumerator thunderstrom()
	{
		while(true)
		{
			Debug.Log ("coroutine called");
			float wait =Random.Range (2.0f,3.9f);
			int clip = Random.Range (0,2);
			yield return new WaitForSeconds(wait);
			gameObject.transform.localScale = new Vector3 (0,0,0);
			yield return new WaitForSeconds(wait);
			gameObject.transform.localScale = new Vector3 (1,1,1);
			if (clip == 0) 
			{
				audio.PlayOneShot (thundersound, 0.7f);
			}
			else 
			{
				audio.PlayOneShot (thunder2, 0.7f);
			}
			yield return new WaitForSeconds(0.2f);
			gameObject.transform.localScale = new Vector3 (0,0,0);
		}

	}
}
