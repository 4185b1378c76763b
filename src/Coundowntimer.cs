/*
 * Counts a number down by one every two seconds into a UI text. When the count sits at -1 and
 * drop.drop1 is false, it shows the "overtimer" object by scaling it to full size, then pauses
 * time and mutes audio.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Coundowntimer : MonoBehaviour {
    public int totaltime;
    public Text timeleft;
    public GameObject over; 
	// Use this for initialization
	void Start () {
        StartCoroutine(countdown());
        over = GameObject.Find("overtimer");
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    IEnumerator countdown()
    {
        while(true)
        {
            
            // The check matches only exactly -1. For example, totaltime 3 ticks to 2, 1, 0 and -1
            // over 8 seconds, and the next pass shows the overlay. If drop.drop1 is true on that
            // pass, the count moves past -1 and never matches again.
            if(totaltime == -1 && !drop.drop1)
            {
                over.transform.localScale = new Vector3(1, 1, 1);
                Time.timeScale = 0;
                AudioListener.volume = 0;
            }
            
                yield return new WaitForSeconds(2);
                totaltime--;
                timeleft.text = totaltime.ToString();    

            
        }
    }
}
