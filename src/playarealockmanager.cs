/*
 * Saves level progress. After a five second delay, Update calls unlockcheck every frame, and that
 * method writes the "unlock" PlayerPref when levelndscript.totalenemy is 0 for the current level.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
public class playarealockmanager : MonoBehaviour {

	// Use this for initialization
	public static int unlock;
	/// <summary>
	/// Stays 0 until endcheck sets it to 5, and Update tests only for that value.
	/// </summary>
	int time1;
	void Start () 
	{	
		// WaitForSeconds runs on scaled time, so a time scale left at 0 by a pause would stall
		// endcheck.
		Time.timeScale = 1;
		StartCoroutine(endcheck ());
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Once time1 reaches 5 this runs every frame and reads PlayerPrefs each time. After a
		// write, the stored value fails the < test and nothing more is written.
		if (time1 == 5) 
		{
			unlockcheck ();
		}
	}
	/// <summary>
	/// On a win, the stored "unlock" value is raised to level + 1 and never lowered, because each
	/// branch runs only when the stored value is lower.
	/// </summary>
	public void unlockcheck () 
	{
		// Example: level 3 with no enemies left and a stored value of 2 writes 4, while a stored 4
		// or higher is left alone. An unset key reads as 0. Level 15 has no branch, so nothing is
		// written there.
		if (sceneManager.level == 1 && levelndscript.totalenemy == 0 && PlayerPrefs.GetInt ("unlock") < 2) 
		{
			PlayerPrefs.SetInt ("unlock", 2);
		}
		else if (sceneManager.level == 2 && levelndscript.totalenemy == 0 && PlayerPrefs.GetInt ("unlock") < 3) 
		{
			PlayerPrefs.SetInt ("unlock", 3);
		}
		else if (sceneManager.level == 3 && levelndscript.totalenemy == 0 && PlayerPrefs.GetInt ("unlock") < 4) 
		{
			PlayerPrefs.SetInt ("unlock", 4);
		}
		else if (sceneManager.level == 4 && levelndscript.totalenemy == 0 && PlayerPrefs.GetInt ("unlock") < 5) 
		{
			PlayerPrefs.SetInt ("unlock", 5);
		}
		else if (sceneManager.level == 5 && levelndscript.totalenemy == 0 && PlayerPrefs.GetInt ("unlock") < 6) 
		{
			PlayerPrefs.SetInt ("unlock", 6);
		}
		else if (sceneManager.level == 6 && levelndscript.totalenemy == 0 && PlayerPrefs.GetInt ("unlock") < 7) 
		{
			PlayerPrefs.SetInt ("unlock", 7);
		}
		else if (sceneManager.level == 7 && levelndscript.totalenemy == 0 && PlayerPrefs.GetInt ("unlock") < 8) 
		{
			PlayerPrefs.SetInt ("unlock", 8);
		}
		else if (sceneManager.level == 8 && levelndscript.totalenemy == 0 && PlayerPrefs.GetInt ("unlock") < 9) 
		{
			PlayerPrefs.SetInt ("unlock", 9);
		}
		else if (sceneManager.level == 9 && levelndscript.totalenemy == 0 && PlayerPrefs.GetInt ("unlock") < 10) 
		{
			PlayerPrefs.SetInt ("unlock", 10);
		}
		else if (sceneManager.level == 10 && levelndscript.totalenemy == 0 && PlayerPrefs.GetInt ("unlock") < 11) 
		{
			PlayerPrefs.SetInt ("unlock", 11);
		}
		else if (sceneManager.level == 11 && levelndscript.totalenemy == 0 && PlayerPrefs.GetInt ("unlock") < 12) 
		{
			PlayerPrefs.SetInt ("unlock", 12);
		}
		else if (sceneManager.level == 12 && levelndscript.totalenemy == 0 && PlayerPrefs.GetInt ("unlock") < 13) 
		{
			PlayerPrefs.SetInt ("unlock", 13);
		}
		else if (sceneManager.level == 13 && levelndscript.totalenemy == 0 && PlayerPrefs.GetInt ("unlock") < 14) 
		{
			PlayerPrefs.SetInt ("unlock", 14);
		}
		else if (sceneManager.level == 14 && levelndscript.totalenemy == 0 && PlayerPrefs.GetInt ("unlock") < 15) 
		{
			PlayerPrefs.SetInt ("unlock", 15);
		}
	}
	
	IEnumerator endcheck()
	{
		yield return new WaitForSeconds (5);
		time1 = 5;
	}
	IEnumerator missionend()
	{
		while (true) 
		{
			yield return new WaitForSeconds (0.5f);
		}

	}
	public void soundcall()
	{
		
	}
}
