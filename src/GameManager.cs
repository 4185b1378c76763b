/*
 * Sets up scene lighting from the static sceneManager.level when the scene starts. WinterScene is
 * switched off first and then switched back on for each level from 1 to 13, so any other level
 * value leaves it off.
 */
using UnityEngine;

public class GameManager : MonoBehaviour {
    public GameObject WinterScene;
    public GameObject MainLight;
	// Use this for initialization
	void Start () {
        WinterScene.SetActive(false);
        MainLight.SetActive(true);
        // MainLight intensity is set to 1 for levels 1, 3 and 8, and to 0.3 for levels 2, 5, 6, 9
        // and 12. Levels 4, 7, 10, 11 and 13 keep whatever intensity the Light already had.
        if (sceneManager.level == 1)
        {
            MainLight.GetComponent<Light>().intensity = 1;
          
                WinterScene.SetActive(true);
        
        }
        else if (sceneManager.level == 2)
        {
            MainLight.GetComponent<Light>().intensity = 0.3f;
          
                WinterScene.SetActive(true);
            
        }
        else if (sceneManager.level == 3)
        {
            WinterScene.SetActive(true);

            MainLight.GetComponent<Light>().intensity = 1;
            
        }
        else if (sceneManager.level == 4)
        {

           
                WinterScene.SetActive(true);
            
        }
        else if (sceneManager.level == 5)
        {

            WinterScene.SetActive(true);

            MainLight.GetComponent<Light>().intensity = 0.3f;
            
          
        }
        else if (sceneManager.level == 6)
        {

            WinterScene.SetActive(true);

            MainLight.GetComponent<Light>().intensity = 0.3f;
           
        }
        else if (sceneManager.level == 7)
        {


            WinterScene.SetActive(true);

            
        }
        else if (sceneManager.level == 8)
        {

            MainLight.GetComponent<Light>().intensity = 1;
           
                WinterScene.SetActive(true);
            
        }
        else if (sceneManager.level == 9)
        {

            WinterScene.SetActive(true);

            MainLight.GetComponent<Light>().intensity = 0.3f;

           
        }
        else if (sceneManager.level == 10)
        {

            
                WinterScene.SetActive(true);

           
        }
        else if (sceneManager.level == 11)
        {


            WinterScene.SetActive(true);

        }
        else if (sceneManager.level == 12)
        {

           WinterScene.SetActive(true);
           MainLight.GetComponent<Light>().intensity = 0.3f;

           
        }
        else if (sceneManager.level == 13)
        {
            WinterScene.SetActive(true);

        }
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
