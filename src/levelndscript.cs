/*
 * Tracks the enemies left and finishes the level. enemycount objects raise the static totalenemy
 * in their Start, and drop sets it to 0. Once five seconds have passed and the count is at or
 * below zero, this hides the HUD pieces, plays the message once and five seconds later shows the
 * level-complete panel and pauses time.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class levelndscript : MonoBehaviour {

    public AudioClip message;
    public AudioSource audioS;
    bool end;
    int time1;
    public static int killedenemy;
    public static int totalenemy;
    public Text enemyleft;
    public GameObject levelcomplete;
    public GameObject ROOTUI;
    public GameObject MINIMAP;
    public GameObject CANVASmaterial;
	// Use this for initialization
	void Start () {
        
        // Undoes a pause left by an earlier scene, since gameover and missionend set timeScale to
        // 0.
        Time.timeScale = 1;
        StartCoroutine(endcheck());
    }

    IEnumerator endcheck()
    {
        yield return new WaitForSeconds(5);
        // The five-second gate stops the level ending at once while the count is still 0 at load.
        time1 = 5;
    }
	// Update is called once per frame
	void Update () {
        
        enemyleft.text = "Enemy " + totalenemy.ToString();
        
        if (totalenemy <= 0 && time1 == 5)
        {
            CANVASmaterial.SetActive(false);
            MINIMAP.SetActive(false);
            // end makes the message play only once, although this block runs every frame.
            if (!end)
            {
                audioS.PlayOneShot(message, 1);
                end = true;
                
            }
            // A new coroutine starts every frame while the condition holds. Each waits five
            // seconds of scaled time.
            StartCoroutine(missionend());

        }
        
            
        }
    IEnumerator missionend()
    {
        yield return new WaitForSeconds(5);
        levelcomplete.SetActive(true);
        ROOTUI.SetActive(false);
        Time.timeScale = 0;
    }
}
