/*
 * Weather selection buttons. Each stores its choice in the static weather string, which stays set
 * across the scene load, shows the loading object and loads "scene 1". Lightmanager reads the
 * string there.
 */
using UnityEngine;

public class changeweather : MonoBehaviour {
    public static string weather;
    public GameObject loading;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    public void clear()
    {   
        weather = "clear";
        loading.SetActive(true);
        Application.LoadLevel("scene 1");
    }
    public void night()
    {
        weather = "night";
        loading.SetActive(true);
        Application.LoadLevel("scene 1");
    }
    public void rain()
    {
        weather = "rain";
        loading.SetActive(true);
        Application.LoadLevel("scene 1");
    }
}
