/*
 * Restores full volume at scene start unless sceneManager.mute is set.
 */
using UnityEngine;
using EVP;
using UnityEngine.SceneManagement;
public class resumevolume : MonoBehaviour 
{
void Start () 
{

		if (sceneManager.mute == false) 
{
	AudioListener.volume = 1;
}
}
void Update () 
{
		
	}
}
